/*
 * Shows read-only smart battery information in the grid inherited from the static information
 * node. populateData fills that grid from the printer's smart battery table without calling a base
 * population.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace BellaNia
{
    public class BRIBERIOPrinterSmartBatteryTreeNode : BRIBERIOPrinterStaticInformationTreeNode
    {
        public BRIBERIOPrinterSmartBatteryTreeNode(string NodeName, Panel obj)
            : base(NodeName, obj)
        {
        }

        /// <summary>
        /// Adds one row per entry that is neither hidden nor excluded from display. Each row stores
        /// the CommandAttribute in Tag and takes its read-only flag from it. Every value in
        /// CmdTable must be a CommandAttribute, because any other value becomes null and the
        /// IsHidden access throws.
        /// </summary>
        public void PopulateStaticDataForCommonGridView(DataGridView dataGridView, Hashtable CmdTable, bool ClearAllRows, bool bSort)
        {
            if (ClearAllRows)
                dataGridView.Rows.Clear();
            CommandAttribute commandAttribute = (CommandAttribute)null;
            foreach (string key in (IEnumerable)CmdTable.Keys)
            {
                commandAttribute = CmdTable[(object)key] as CommandAttribute;
                if (!commandAttribute.IsHidden)
                {
                    if (commandAttribute.BDisplay)
                    {
                        int index2 = dataGridView.Rows.Add(new object[2] { (object)commandAttribute.Name, (object)commandAttribute.Value });
                        dataGridView.Rows[index2].Tag = (object)commandAttribute;
                        dataGridView.Rows[index2].ReadOnly = commandAttribute.BReadOnly;
                    }
                }
            }
            // Hashtable key order is unspecified, so sorting by "Name-Column" gives a fixed
            // display order. Sorting is skipped for an empty grid or when bSort is false.
            if (dataGridView.Rows.Count <= 0 || !bSort)
                return;
            dataGridView.Sort(dataGridView.Columns["Name-Column"], System.ComponentModel.ListSortDirection.Ascending);
        }

        public override void populateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            DataGridView dataGrid = this.m_PrinterStaticUserControl.dataGridView;
            Hashtable DPL_Hashtable = DLP_printer.m_DPL_KcQQQ_ForSmartBattery_Dictionary;
            this.PopulateStaticDataForCommonGridView(dataGrid, DPL_Hashtable, true, true);
        }
    }
}
