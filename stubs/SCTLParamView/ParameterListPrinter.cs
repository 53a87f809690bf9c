// Stand-in for SCTLParamView (parameter list printer base): not the real library.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DGVPrinterHelper;
using SCTL;

namespace SCTLParamView
{
    /// <summary>Prints the parameters of a project (ID, name, value, unit) through a DGVPrinter.</summary>
    public class CParameterListPrinter
    {
        /// <summary>Folder that the printouts are written to</summary>
        public string OutputFolder { get; set; } = ".";

        /// <param name="bPrintAll">true: hidden (generated) parameters too; false: the visible ones only</param>
        /// <param name="iShowParamID">not 0: with the ID column</param>
        public void printParameterList(ModuleDescription tModuleDesc, ProjectDataSet tProject, bool bPrintAll, int iShowParamID)
        {
            using (DataGridView dgv = new DataGridView { AllowUserToAddRows = false })
            {
                if (iShowParamID != 0)
                    dgv.Columns.Add("ID", "ID");
                dgv.Columns.Add("Name", "Parameter");
                dgv.Columns.Add("Value", "Value");
                dgv.Columns.Add("Unit", "Unit");
                foreach (ParameterType p in tModuleDesc.Parameters)
                {
                    if (!bPrintAll && !CSafeParamViewer.IsVisible(p))
                        continue;
                    ProjectParamItem tItem = CSafeParamViewer.FindItem(tProject, p);
                    List<object> lstCells = new List<object>();
                    if (iShowParamID != 0)
                        lstCells.Add("0x" + p.ParamIdent.ToString("X4"));
                    lstCells.AddRange(new object[] { p.ParamName, tItem == null ? "" : CSafeParamViewer.DisplayValue(p, tItem), p.ParamUnit });
                    dgv.Rows.Add(lstCells.ToArray());
                }
                DGVPrinter printer = new DGVPrinter { DocName = tModuleDesc.ModulName + "_ParameterList", OutputFolder = OutputFolder };
                printHeader(tProject, printer);
                printFooter(tProject, printer);
                printer.PrintDataGridView(dgv);
            }
        }

        protected virtual void printHeader(ProjectDataSet ProjectData, DGVPrinter printer)
        {
            printer.Title = ProjectData.m_ModuleName + " - " + ProjectData.m_Description;
        }

        protected virtual void printFooter(ProjectDataSet ProjectData, DGVPrinter printer)
        {
            printer.Footer = DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss");
        }
    }
}
