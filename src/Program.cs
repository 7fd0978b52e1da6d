/*
 * Loads the forecast file named by the first argument into Time records, shows a VisTime window
 * for the first period, and runs a message loop with no main form, which ends only when an idle
 * check finds no form open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace yr
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            new VisTime(lesVarsel(args[0]), 0).Show();
            // "Neste" opens the next window before it closes the current one, so the program runs
            // until no window is left open.
            Application.Idle += delegate { if (Application.OpenForms.Count == 0) Application.ExitThread(); };
            Application.Run();
        }

        /// <summary>
        /// Each time element under the root's forecast/tabular becomes one Time, in document order.
        /// A missing element on that path throws, a missing period or number attribute throws on
        /// the int cast, and any other missing attribute gives null.
        /// </summary>
        public static List<Time> lesVarsel(string fil)
        {
            return XDocument.Load(fil).Root.Element("forecast").Element("tabular").Elements("time").Select(e => new Time
            {
                From = (string)e.Attribute("from"),
                Period = (int)e.Attribute("period"),
                SymbolNumber = (int)e.Element("symbol").Attribute("number"),
                WindDirectionName = (string)e.Element("windDirection").Attribute("name"),
                WindSpeedName = (string)e.Element("windSpeed").Attribute("name"),
                Temperature = (string)e.Element("temperature").Attribute("value"),
                Pressure = (string)e.Element("pressure").Attribute("value")
            }).ToList();
        }
    }
}
