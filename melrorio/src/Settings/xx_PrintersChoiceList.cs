/*
 * Fills a choice list with a default-printer entry first, then one entry per installed printer.
 */
using System.IO.Ports;  
  
namespace melrorio.Settings  
{  
    public class xx_PrintersChoiceList : xx_ListSource  
    {  
        public xx_PrintersChoiceList()  
        {  
            // The empty string is paired with the parenthesized default-printer text.
            Add(string.Empty, "(" + xx_Translate.DefaultPrinter + ")");  
            
            System.Drawing.Printing.PrinterSettings.StringCollection ps  = System.Drawing.Printing.PrinterSettings.InstalledPrinters;  
            foreach (string p in  ps)  
            {  
                // Each printer name is passed as both arguments.
                Add(p, p);  
            }  
        }  
    }  
}  
