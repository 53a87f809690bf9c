/*
 * Sets the page title, subtitle and footer used when DGVPrinter prints a project's parameter list,
 * filling them from the given ProjectDataSet. The two overrides only assign printer properties
 * from the project data, the clock and the current user, and keep no state of their own.
 */
using DGVPrinterHelper;
using SCTL;
using System;
using SCTLParamView;
using System.Drawing;
using ELTAZA.Properties;
using System.Windows.Forms;

namespace ELTAZA
{
    class CParameterListPrinterYA : CParameterListPrinter
    {
        protected override void printFooter(ProjectDataSet ProjectData, DGVPrinter printer)
        {
            // The footer joins the manufacturer, the current local time, the logged-on user name
            // and a blank signature line, with four spaces between fields.
            printer.Footer = ProjectData.m_Manufacturer + "    " + System.DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + "    " + Strings.User + ": " + Environment.UserName + "    " + Strings.CertifiedSignature + " ____________________________";
            printer.FooterAlignment = StringAlignment.Near;
        }

        protected override void printHeader(ProjectDataSet ProjectData, DGVPrinter printer)
        {
            printer.Title = string.Format(Strings.ModuleX0ProjectX1VersionX2, ProjectData.m_ModuleName, ProjectData.m_ProjectFileName, ProjectData.m_Description);
            printer.TitleFont = new Font("Tahoma", 10f, FontStyle.Bold, GraphicsUnit.Point);
            printer.TitleSpacing = 20;
            printer.TitleAlignment = StringAlignment.Near;
            if (ProjectData.m_ParamFileName.Length > 0)
            {
                // Only the first entry of m_CrcValues is printed, so the array must hold at least
                // one value.
                printer.SubTitle = string.Format(Strings.UserX0ComputerX1UUIDX2, ProjectData.m_ParamFileName, ProjectData.m_DataSetVersion.ToString(), ProjectData.m_CrcValues[0]);
                printer.SubTitleFont = new System.Drawing.Font("Tahoma", 10f, FontStyle.Bold, GraphicsUnit.Point);
                printer.SubTitleSpacing = 20;
                printer.SubTitleAlignment = StringAlignment.Near;
            }
            else
            {
                // With no parameter file name the subtitle is blanked and given a small font and
                // zero spacing, so it adds almost no height above the grid.
                printer.SubTitle = "";
                printer.SubTitleFont = new Font("Tahoma", 6, FontStyle.Regular, GraphicsUnit.Point);
                printer.SubTitleSpacing = 0;
            }
        }
    }
}
