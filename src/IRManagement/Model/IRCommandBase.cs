using CalraVia.Core.Exceptions;
using System;

namespace calravia.TiIntMM.IRManagement.Model
{
    public abstract class IRCommandBase
    {
        //identifiant de l'instance de la classe
        private Guid _clId;
        /// <summary>
        /// Exported as classID in the command XML.
        /// </summary>
        public Guid ClId
        {
            get { return _clId; }
            set { _clId = value; }
        }

        //identifiant du signal IR
        protected int _id;
        /// <summary>
        /// IRCommandFull reads this Id when a header is assigned, so set Id first.
        /// </summary>
        public int Id
        {
            get { return _id; }
            set {
                _id=value;
                Console.WriteLine("[IRCommandBase] Id={0}",_id);
            }
        }

        public override string ToString()
        {
            return string.Format("id={0}; name={1}", _id, _name);
        }

        public abstract string ToXML();

        private string _name;
        /// <summary>
        /// Nom du signal IR dans la collection
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
    }
}
