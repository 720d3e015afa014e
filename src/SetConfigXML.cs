using System;
using System.Xml.Linq;

namespace ResetLaunch
{
    /// <summary>
    /// Reads and writes SetConfig as flat elements under a ConfigData root, one element per field.
    /// </summary>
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
                XElement bigents = new XElement(XmlStartBtn);
                // Key masks are saved as decimal integers, e.g. Ctrl+Alt as "6".
                bigents.SetValue(confXml.StartBtn.KeyConf.ToString());
                root.Add(bigents);
                bigents = new XElement(XmlStopBtn);
                bigents.SetValue(confXml.StopBtn.KeyConf.ToString());
                root.Add(bigents);
                bigents = new XElement(XmlRestartBtn);
                bigents.SetValue(confXml.RestartBtn.KeyConf.ToString());
                root.Add(bigents);
                bigents = new XElement(XmlUseLocation);
                // bool.ToString writes "True" or "False", which bool.Parse accepts on load.
                bigents.SetValue(confXml.UseLocation.ToString());
                root.Add(bigents);
                bigents = new XElement(XmlLocationX);
                bigents.SetValue(confXml.Location.X);
                root.Add(bigents);
                bigents = new XElement(XmlLocationY);
                bigents.SetValue(confXml.Location.Y);
                root.Add(bigents);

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
                // Starts from defaults, so any element absent from the file keeps its default
                // value.
                confXml = new SetConfig();
                XDocument doc = XDocument.Load(filename);
                // A file without a ConfigData root makes root null, and the following Element call
                // throws.
                XElement root = doc.Element(XmlRoot);
                XElement ents = root.Element(XmlStartBtn);
                if (ents != null)
                {
                    // A non-numeric value throws FormatException, which the caller shows before
                    // falling back to defaults.
                    confXml.StartBtn.KeyConf = int.Parse(ents.Value);
                }
                ents = root.Element(XmlStopBtn);
                if (ents != null)
                {
                    confXml.StopBtn.KeyConf = int.Parse(ents.Value);
                }
                ents = root.Element(XmlRestartBtn);
                if (ents != null)
                {
                    confXml.RestartBtn.KeyConf = int.Parse(ents.Value);
                }
                ents = root.Element(XmlUseLocation);
                if (ents != null)
                {
                    confXml.UseLocation = bool.Parse(ents.Value);
                }
                ents = root.Element(XmlLocationX);
                if (ents != null)
                {
                    // Point is a struct field, so setting X here changes the stored location in
                    // place.
                    confXml.Location.X = int.Parse(ents.Value);
                }
                ents = root.Element(XmlLocationY);
                if (ents != null)
                {
                    confXml.Location.Y = int.Parse(ents.Value);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
