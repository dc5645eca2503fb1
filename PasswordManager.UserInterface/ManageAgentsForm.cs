/*
 * Lists the Server-type managers of the current password container in a grid and lets the user
 * deploy, test or uninstall the agent on the selected row. Each button handler reads the selected
 * Manager and returns silently when no row is selected. It then runs the remote action through
 * DeployAgentHelper or a client from JobProcessor, and on success rebuilds the grid's data source
 * with DisplayListOfAgents. Exceptions from those actions are caught and shown in an error message
 * box, and on failure the grid is not refreshed. TDisplayItem is a separate plain holder for a
 * name, type, description and a manager or setting item.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Linq;
using PasswordManager.Interfaces;
using PasswordManager.JobManager;

namespace PasswordManager.UserInterface
{
    public partial class ManageAgentsForm : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private System.Windows.Forms.BindingSource managerBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colMachineName;
        private DevExpress.XtraGrid.Columns.GridColumn colIsDeployed;
        private DevExpress.XtraEditors.SimpleButton btnDeploy;
        private DevExpress.XtraEditors.SimpleButton btnTestConn;
        private DevExpress.XtraEditors.SimpleButton btnUnInstall;

        /// <summary>
        /// Set only by the constructor that takes the main form; DisplayListOfAgents and every
        /// button handler dereference it, so the parameterless constructor alone leaves the form
        /// unusable.
        /// </summary>
        private readonly MainForm mMainForm;

        /// <summary>
        /// Only managers of type Server are shown; other configuration objects in the store are
        /// filtered out.
        /// </summary>
        private static Func<Manager, bool> LINQFilterAgents =
            m => m.Type == ManagerType.Server;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public ManageAgentsForm()
            : base()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor first so the grid and binding source exist
        /// before DisplayListOfAgents assigns data to them.
        /// </summary>
        public ManageAgentsForm(MainForm parentForm)
            : this()
        {
            this.mMainForm = parentForm;
            this.DisplayListOfAgents();

        }

        /// <summary>
        /// Steps to display the list of agents in the grid
        /// </summary>
        private void DisplayListOfAgents()
        {
            // The grid holds a copy of the filtered list; reassigning the data source is how
            // changes are picked up.
            this.managerBindingSource.DataSource = this.mMainForm.PasswordContainer.ConfigurationObjects
                .Where(LINQFilterAgents).ToList();
        }

        private void btnDeploy_Click(object sender, EventArgs e)
        {
            //Determine selected agent
            var selectedAgent = gridView1.GetSelectedRow<Manager>();

            if (selectedAgent == null)
                return;

            // Redeploying an agent already marked deployed needs confirmation; No stops here, Yes
            // falls through to a normal deployment.
            if (selectedAgent.IsDeployed)
            {
                if (MessageBox.Show(this, Message.AgentAlreadyDeployed, MessageBoxTitle.DeployAgent, MessageBoxButtons.YesNo,
                MessageBoxIcon.Exclamation) == DialogResult.No)
                    return;
            }

            try
            {
                // The grid refresh below runs only when Deploy returns without throwing, so a
                // failed deployment leaves the grid showing the previous state.
                DeployAgentHelper helper = new DeployAgentHelper(this.mMainForm.PasswordContainer,selectedAgent,this.mMainForm);
                helper.Deploy();
                
                //re-setup grid data source
                this.DisplayListOfAgents();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format(Message.DeployAgent_Failed,ex.Message),
                    MessageBoxTitle.DeployAgent, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void btnTestConn_Click(object sender, EventArgs e)
        {
            var selectedAgent = gridView1.GetSelectedRow<Manager>();

            if (selectedAgent == null)
                return;

            try
            {
                // Client creation sits inside the try, so errors building the client are reported
                // as connection failures just like errors from the call itself.
                JobManager.Communicator.AgentContractClient client
                    = JobProcessor.CreateServiceForAgent(this.mMainForm.PasswordContainer, selectedAgent);

                // The returned result supplies the timestamp and version that appear in the
                // success message.
                var testResult = client.TestConnection("Special template name here. To be used for retrieving list of settings");

                MessageBox.Show(this, string.Format(Message.ConnectionSuccess,selectedAgent.MachineName,
                    testResult.TimeStamp,testResult.Version), MessageBoxTitle.ConnectionSucess,MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                
                // A successful test marks the agent deployed, stamps its modification time and
                // persists through the main form, so any reachable agent counts as deployed even
                // if it was never deployed from this form.
                selectedAgent.IsDeployed = true;
                selectedAgent.LastModifiedDate = DateTime.Now;
                this.mMainForm.Save();

                //re-setup grid data source
                this.DisplayListOfAgents();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format(Message.ConnectionFailed,ex.Message),
                    MessageBoxTitle.TestConnection,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnUnInstall_Click(object sender, EventArgs e)
        {
            //Determine selected agent
            var selectedAgent = gridView1.GetSelectedRow<Manager>();

            if (selectedAgent == null)
                return;

            // Uninstall applies only to agents marked deployed; any other agent gets an error
            // message and nothing changes.
            if (!selectedAgent.IsDeployed)
            {
                MessageBox.Show(this, Message.AgentNotDeployed, MessageBoxTitle.Uninstall_Agent,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            // Only an explicit Yes proceeds; No leaves the agent and grid untouched.
            if (MessageBox.Show(this, string.Format(Message.AgentUninstallWarning,selectedAgent.MachineName), MessageBoxTitle.Uninstall_Agent
                , MessageBoxButtons.YesNo
                , MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    DeployAgentHelper helper = new DeployAgentHelper(this.mMainForm.PasswordContainer, selectedAgent,this.mMainForm);
                    helper.UnInstall();

                    this.DisplayListOfAgents();
                }
                catch (Exception ex)
                {
                    // The exception message is appended into the failure text; the grid is not
                    // refreshed on failure.
                    MessageBox.Show(this, string.Format(Message.AgentUninstallFailed,ex.Message),MessageBoxTitle.Uninstall_Agent
                        , MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }

    /// <summary>
    /// Plain holder pairing a manager or setting item with a display name and type; ToString gives
    /// e.g. "Server1 (Server)".
    /// </summary>
    public class TDisplayItem 
    {
        private string mName;

        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }


        private ManagerType mType;

        public ManagerType Type
        {
            get { return mType; }
            set { mType = value; }
        }

        private string mDescription;

        public string Description
        {
            get { return mDescription; }
            set { mDescription = value; }
        }

        private Manager mManagerItem;

        public Manager ManagerItem
        {
            get { return mManagerItem; }
            set { mManagerItem = value; }
        }

        private ConfigurationFileSetting mSettingItem;

        public ConfigurationFileSetting SettingItem
        {
            get { return mSettingItem; }
            set { mSettingItem = value; }
        }

        /// <summary>
        /// Formats as name and type in parentheses, e.g. "Server1 (Server)"; a null Name gives just
        /// " (Server)".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} ({1})",Name,Type);
        }
    }



}
