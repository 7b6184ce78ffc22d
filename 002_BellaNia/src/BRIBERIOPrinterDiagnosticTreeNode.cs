/*
 * Hosts a BRIBERIO_DiagnosticUserControl in a configure-printer tree node. The constructor adds
 * the control to the base panel, registers it as the base user control, then initialises it.
 */
using System.Windows.Forms;
using System.Net.Sockets;

namespace BellaNia
{
    class BRIBERIOPrinterDiagnosticTreeNode : BRIBERIOGenericConfigurePrinterTreeNode
    {
        public BRIBERIO_DiagnosticUserControl m_UserControl = new BRIBERIO_DiagnosticUserControl();

        public BRIBERIOPrinterDiagnosticTreeNode(string NodeName, Panel obj) : base(NodeName, obj)
        {
            DataUIPanel.Controls.Add(m_UserControl);
            m_BasedUserControl = m_UserControl;

            InitUIComponent();
        }

        public override void InitUIComponent()
        {
            if (m_UserControl == null) return;

            InitUserControl(m_UserControl);            

        }

    }
}
