//Add to Support Init from Resource dynamically
using System.Collections;
using System.Windows.Forms;
using System.Resources;

using ValleVo;
 
namespace BellaNia
{
    public class BRIBERIOPrinterControlTreeNode : BRIBERIOGenericConfigurePrinterTreeNode
    {
        public BRIBERIO_DataGridViewUserControl m_UserControl = new BRIBERIO_DataGridViewUserControl();
        /// <summary>
        /// The constructor follows the same order as the other grid-based nodes: add the grid to
        /// the panel, register it in m_BasedUserControl, then lay out columns.
        /// </summary>
        public BRIBERIOPrinterControlTreeNode(string NodeName, Panel obj)
            : base(NodeName, obj)
        {
            DataUIPanel.Controls.Add(m_UserControl);
            m_BasedUserControl = m_UserControl;

            //Flag that Our UI are Customize 
            //Bypass it when we init it by sub init from base class
            InitUIComponent();
        }

        public override void InitUIComponent()
        {
            if (m_UserControl == null)
            {
                return;
            }
            // Applies the base grid setup before the standard column headers are created on the
            // grid.
            InitUserControl(m_UserControl);
            CreateDataGridViewStandardColumnHeaders(m_UserControl.dataGridView);
            return;
        }

        //-------------------------------------------------------------------------------
        override public void populateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            base.populateData(DLP_printer);

            DataGridView dgv = m_UserControl.dataGridView;
            // This page shows the print-control dictionary, not the Bluetooth one.
            Hashtable tblShownTable = DLP_printer.m_DPL_KcQQQ_ForPrintControl_Dictionary;
            PopulateDataForCommonGridView(dgv, tblShownTable, true, true);

        }//End of populateData

        override public void updateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            base.updateData(DLP_printer);

            DataGridView dgv = m_UserControl.dataGridView;
            Hashtable tblShownTable = DLP_printer.m_DPL_KcQQQ_ForPrintControl_Dictionary;
            // Refreshes the rows already in the grid from the same print-control dictionary used
            // when populating.
            UpdateDataForCommonGridView(dgv, tblShownTable);

        }//End of updateData

        public override string BuildConfigurationCmd()
        {
            // The base result is discarded; the returned command comes entirely from
            // BuildConfigurationCmdFrDataGridView on this grid.
            base.BuildConfigurationCmd();
            DataGridView dgv = m_UserControl.dataGridView;
            return BuildConfigurationCmdFrDataGridView(dgv);
        }//End of BuildConfigurationCmd
    }//End of BRIBERIOPrinterControlTreeNode
}//End of namespace
