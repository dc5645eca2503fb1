/*
 * Shows a dialog for picking a folder or file on a remote machine through an agent service proxy.
 * A constructor points the proxy at the server's machine and puts the tree into virtual mode. The
 * tree then pulls the drive list on its first child request and each node's children on expansion.
 * It stores each ExplorerItem as the cell value that the icon handler and the buttons read back.
 * Either button keeps the first selected non-drive item and closes the dialog with OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using PasswordManager.Interfaces;
using PasswordManager.JobManager.Communicator;
using DevExpress.XtraTreeList.Columns;

namespace PasswordManager.UserInterface
{
		public partial class BrowseRemoteFolderForm: DevExpress.XtraEditors.XtraForm
		{
				/// <summary>
				/// The object being edited; in the MainForm overload its LinksTo identifies which
				/// server to browse.
				/// </summary>
				readonly Manager CurrentObject;
				AgentContractClient proxy;
				private ExplorerItem selectedItem;

				/// <summary>
				/// False until the first child-node request has been answered with the drive list;
				/// reset each time a connection is initialized.
				/// </summary>
				private bool rootFetched;

				private System.ComponentModel.IContainer components;
				private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
				private DevExpress.XtraTreeList.TreeList treeList1;
				private TreeListColumn treeListColumn1;
				private System.Windows.Forms.ImageList imageList1;
				private DevExpress.XtraEditors.SimpleButton okButton;
				private DevExpress.XtraEditors.SimpleButton btnLocal;

				/// <summary>
				/// Default constructor for designer
				/// </summary>
				public BrowseRemoteFolderForm()
				{
            this.InitializeComponent();
				}

				public BrowseRemoteFolderForm(MainForm parentForm, Manager currentObject)
						: this()
				{
						CurrentObject = currentObject;
		
						// The server is looked up in the parent's store by the current object's
						// LinksTo, then handled as in the other overload.
						Manager server = parentForm.PasswordContainer.FindManager(CurrentObject.LinksTo);
						InitializeConnection(server);
				}

				public BrowseRemoteFolderForm(Manager server, Manager currentObject) : this()
				{
						CurrentObject = currentObject;

						InitializeConnection(server);
				}

				private void InitializeConnection(Manager server)
				{
						// The URL is the access template filled with the server's machine name,
						// and it replaces the address the client would otherwise use.
						string url = string.Format(MessageConstants.ACCESS_URL_TEMPLATE, server.MachineName);
						var endPoint = new System.ServiceModel.EndpointAddress(url);
						proxy = new AgentContractClient();
						proxy.Endpoint.Address = endPoint;
						// A non-list placeholder data source makes the tree ask for nodes through
						// the VirtualTreeGetChildNodes and VirtualTreeGetCellValue events.
						this.treeList1.DataSource = new Object();
						rootFetched = false;
				}

				public ExplorerItem SelectedItem
				{
						get
						{
								return selectedItem;
						}
				}

				private void treeList1_VirtualTreeGetChildNodes(object sender, VirtualTreeGetChildNodesInfo e)
				{
						Cursor current = Cursor.Current;
						Cursor.Current = Cursors.WaitCursor;
						// The first request is for the root level, so it gets the drive list;
						// every later one expands a node whose value is an ExplorerItem.
						if (!rootFetched)
						{
								//get initial tree with local drives
								e.Children = proxy.GetAvailableDrives();
								rootFetched = true;
						}
						else
						{
								//drill down
								ExplorerItem item = (ExplorerItem)e.Node; 
								e.Children = proxy.GetExplorerItems(item);
						}
						Cursor.Current = current;
				}
		
				private void treeList1_VirtualTreeGetCellValue(object sender, VirtualTreeGetCellValueInfo e)
				{
						ExplorerItem item = (ExplorerItem)e.Node;
		
						if (e.Column == this.treeListColumn1)
						{
								// The cell holds the whole ExplorerItem, which GetStateImage and
								// both buttons cast back from GetValue.
								e.CellData = item;
						}
				}

				private void treeList1_GetStateImage(object sender, DevExpress.XtraTreeList.GetStateImageEventArgs e)
				{
						ExplorerItem item = (ExplorerItem)e.Node.GetValue(this.treeListColumn1);

						// Image indexes are 0 for a collapsed drive, 1 for an expanded one, 2 for
						// a folder and 3 for any other type, such as a file.
						if (item.Type == "Drive")
						{
								e.NodeImageIndex = (e.Node.Expanded ? 1 : 0);
						}
						else if (item.Type == "Folder")
						{
								e.NodeImageIndex = 2;
						}
						else
						{
								e.NodeImageIndex = 3;
						}

				}

				/// <summary>
				/// Closes the dialog when the first selected node is a folder or a file. Drives
				/// are rejected with a message.
				/// </summary>
				private void okButton_Click(object sender, EventArgs e)
				{
						if (this.treeList1.Selection.Count == 0)
						{
								MessageBox.Show(this,"No Items selected. Please select a folder.","Information",MessageBoxButtons.OK,MessageBoxIcon.Stop);
								return;
						}

						ExplorerItem item = (ExplorerItem)(this.treeList1.Selection[0].GetValue(this.treeListColumn1));

						if (item.Type == "Drive") 
						{
								MessageBox.Show(this,"Not a valid folder. Please select a folder.","Information",MessageBoxButtons.OK,MessageBoxIcon.Stop);
								return;
						}

						selectedItem = item;
						DialogResult = DialogResult.OK;
				}
		
				/// <summary>
				/// Applies the same rule as okButton_Click, but with nothing or a drive selected it
				/// returns without a message and the dialog stays open.
				/// </summary>
				private void btnLocal_Click(object sender, EventArgs e)
				{
						if (this.treeList1.Selection.Count == 0)
						{
								return;
						}

						ExplorerItem item = (ExplorerItem)(this.treeList1.Selection[0].GetValue(this.treeListColumn1));

						if (item.Type == "Drive")
						{
								return;
						}

						selectedItem = item;
						DialogResult = DialogResult.OK;

				}

				protected override void Dispose(bool disposing)
				{
						if (disposing && (components != null))
						{
								components.Dispose();
						}
						base.Dispose(disposing);
				}
		}
}
