/*
 * Converts a SetConfig to and from an XML file with a ConfigData root and one child element per
 * setting. Save writes each key mask as a decimal number, UseLocation as bool text, and the
 * position as two integers. Load starts from defaults and overwrites only the elements it finds,
 * so a file that lacks an element keeps that setting's default. Parse and file errors are thrown
 * on to the caller, which reports them.
 */
using System;
using System.Xml.Linq;

namespace ResetLaunch
{
    [Serializable]
    public class SetConfigXML
    {
        private const string XmlRoot = "ConfigData";
        private const string XmlStartBtn = "StartButton";
        private const string XmlStopBtn = "StopButton";
        private const string XmlRestartBtn = "RestartButton";
        private const string XmlUseLocation = "UseLocation";
        private const string XmlLocationX = "Location_X";
        private const string XmlLocationY = "Location_Y";

        public SetConfig confXml;

        public SetConfigXML()
        {
            confXml = new SetConfig();
        }
        public SetConfigXML(SetConfig conf)
        {
            confXml = conf;
        }

        public void Save(string filename)
        {
            try
            {
                XDocument doc = new XDocument();
                XElement root = new XElement(XmlRoot);
                XElement element = new XElement(XmlStartBtn);
                // Example: a start button that needs Ctrl and Alt has KeyConf 6 and is saved as
                // the element text 6.
                element.SetValue(confXml.StartBtn.KeyConf.ToString());
                root.Add(element);
                element = new XElement(XmlStopBtn);
                element.SetValue(confXml.StopBtn.KeyConf.ToString());
                root.Add(element);
                element = new XElement(XmlRestartBtn);
                element.SetValue(confXml.RestartBtn.KeyConf.ToString());
                root.Add(element);
                element = new XElement(XmlUseLocation);
                // bool.ToString writes True or False, which bool.Parse accepts on load.
                element.SetValue(confXml.UseLocation.ToString());
                root.Add(element);
                element = new XElement(XmlLocationX);
                element.SetValue(confXml.Location.X);
                root.Add(element);
                element = new XElement(XmlLocationY);
                element.SetValue(confXml.Location.Y);
                root.Add(element);

                doc.Add(root);
                doc.Save(filename);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        public void Load(string filename)
        {
            try
            {
                // A fresh object, so settings absent from the file take their defaults rather than
                // values from an earlier load.
                confXml = new SetConfig();
                XDocument doc = XDocument.Load(filename);
                XElement root = doc.Element(XmlRoot);
                // Each element is optional, but a present one with non-numeric text makes
                // int.Parse throw, and the whole load fails.
                XElement element = root.Element(XmlStartBtn);
                if (element != null)
                {
                    confXml.StartBtn.KeyConf = int.Parse(element.Value);
                }
                element = root.Element(XmlStopBtn);
                if (element != null)
                {
                    confXml.StopBtn.KeyConf = int.Parse(element.Value);
                }
                element = root.Element(XmlRestartBtn);
                if (element != null)
                {
                    confXml.RestartBtn.KeyConf = int.Parse(element.Value);
                }
                element = root.Element(XmlUseLocation);
                if (element != null)
                {
                    confXml.UseLocation = bool.Parse(element.Value);
                }
                element = root.Element(XmlLocationX);
                if (element != null)
                {
                    // Location is a field, not a property, so its X and Y can be set in place on
                    // the stored Point.
                    confXml.Location.X = int.Parse(element.Value);
                }
                element = root.Element(XmlLocationY);
                if (element != null)
                {
                    confXml.Location.Y = int.Parse(element.Value);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
