using System.Resources;
using System.Windows.Forms;

using ValleVo;

namespace BellaNia
{
    /// <summary>
    /// Read-only tree node listing printhead information. It overrides no command building or
    /// sending.
    /// </summary>
    public class BRIBERIOPrintHeadInformationTreeNode : BRIBERIOGenericConfigurePrinterTreeNode
    {
        public BRIBERIO_DataGridViewUserControl m_UserControl = new BRIBERIO_DataGridViewUserControl();

        public BRIBERIOPrintHeadInformationTreeNode(string NodeName, Panel obj)
            : base(NodeName, obj)
        {
            DataUIPanel.Controls.Add(m_UserControl);
            m_BasedUserControl = m_UserControl;
            InitUIComponent();
        }

        /****
        * <P>
        * Inherited from base class. Method to initialize UI UserControl.
        * </P>
        ****/
        public override void InitUIComponent()
        {
            if (m_UserControl == null)
                return;

            // The columns are information-only, with no check box column, so the select-all check
            // box is hidden. The dot check details button is made visible here.
            InitUserControl(m_UserControl);

            // Create dataGridView column headers and set some attributes.
            CreateDataGridViewStandardColumnHeadersForInformationOnly(m_UserControl.dataGridView);

            // Turn off
            m_UserControl.ShowSelectAllCheckBox(false);
            m_UserControl.DotCheckDetailsButton.Visible = true;
        }

        /****
        * <P>
        * Inherited from base class. Method to populate data from a BRIBERIO_DPL_PrinterObject instance
        * back to TreeView node.
        * </P>
        ****/
        public override void populateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            // Rows come from m_DPL_PrinterHeadInfor_Dictionary and are shown without check boxes.
            base.populateData(DLP_printer);
            // Information Only with no checkbox.
            PopulateDataForInformationOnlyCommonGridView(m_UserControl.dataGridView,
                                                    DLP_printer.m_DPL_PrinterHeadInfor_Dictionary,
                                                    true, true);
        }

    } // end of BRIBERIOPrintHeadInformationTreeNode class
}
