using System;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace calravia.TiIntMM.IRManagement.Model
{
    /// <summary>
    /// Classe che modellizza uno Scenario IR: rappresenta un raggruppamento di un insieme di comandi
    /// </summary>
    public class IRScenario
    {
        private string _scenDesc;
        private string _seqDesc;
        private int _id;
        private string _name;
        private string _open;
        private int _idSeq;
        private string _ctx;
        private string _diff;

        /// <summary>
        /// Leaves strings null and numbers 0; ToXML then writes empty elements for the null
        /// strings.
        /// </summary>
        public IRScenario() { }

        public IRScenario(int id, string name, string open, int idSeq, string ctx, string diff) 
        {
            _id = id;
            _idSeq = idSeq;
            _name = name;
            _open = open;
            _ctx = ctx;
            _diff = diff;
        }

        public string ScenDesc
        {
            get { return _scenDesc; }
            set { _scenDesc = value; }
        }

        public string SeqDesc
        {
            get { return _seqDesc; }
            set { _seqDesc = value; }
        }

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Open
        {
            get { return _open; }
            set { _open = value; }
        }
        
        public int IDSeq
        {
            get { return _idSeq; }
            set { _idSeq = value; }
        }

        public string Ctx
        {
            get { return _ctx; }
            set { _ctx = value; }
        }

        public string Diff
        {
            get { return _diff; }
            set { _diff = value; }
        }



        /// <summary>
        /// Only the opening tag is followed by a newline; the child elements follow on one line.
        /// For example, id 3 and name "A" start with &lt;IRScen id="3" name="A"&gt;. ScenDesc and
        /// SeqDesc are not written. The name is escaped for the attribute.
        /// </summary>
        internal string ToXML()
        {
            string xmlString = string.Format("<IRScen id=\"{0}\" name=\"{1}\">", Id, System.Security.SecurityElement.Escape(Name)) + Environment.NewLine;

            xmlString += string.Format("  <open>{0}</open>", _open);
            xmlString += string.Format("  <IDSeq>{0}</IDSeq>", _idSeq);
            xmlString += string.Format("  <ctx>{0}</ctx>", _ctx);
            // Diff is written under the element name default_amb.
            xmlString += string.Format("  <default_amb>{0}</default_amb>", _diff);
            xmlString += "</IRScen>";
            return xmlString;
        }
    }
}
