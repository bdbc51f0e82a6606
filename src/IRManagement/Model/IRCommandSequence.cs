/*
 * Models one step of an IR sequence: a command reference with an Id, a class GUID and a delay in
 * whole seconds, plus a validity flag and an internal id. ToXML writes the step back as an IR
 * element with the delay in milliseconds, the form XMLConfigManager.LoadSequences reads.
 */
using System;

namespace calravia.TiIntMM.IRManagement.Model
{
    public class IRCommandSequence : IRCommandBase
    {
        #region INTERNAL DATA
       private bool _isValid;
       private int _internalID;
       #endregion INTERNAL DATA
        #region CONSTRUCTORS
        public IRCommandSequence()
        {
        }

        /// <summary>
        /// Stores the Id through the base class field _id.
        /// </summary>
        public IRCommandSequence(Int32 id)
        {
            _id = id;
        }
        #endregion CONSTRUCTORS

        #region PUBLIC INTERFACE

        public bool IsValid
        {
            get { return _isValid; }
            set { _isValid = value; }
        }
        public Int32 InternalID
        {
            get { return _internalID; }
            set { _internalID = value; }
        }

        #endregion //PUBLIC INTERFACE
        private Int32 _delay;
        public Int32 Delay
        {
            get { return _delay; }
            set { _delay = value; }
        }


        /// <summary>
        /// Delay 3 and Id 5 give an IR element with id="5" and a delay of 3000. The name is not
        /// written, because loading takes it from the command table.
        /// </summary>
        public override string ToXML()
        {
            Int32 milliseconds = Delay * 1000;

            string XmlData = "<IR id=\"" +
                            Id + "\">"
                            + Environment.NewLine +
                            "  <classID>" +
                            ClId.ToString() + "</classID>"
                            + Environment.NewLine +
                            "  <delay>" +
                            milliseconds + "</delay>"
                            + Environment.NewLine +
                            "</IR>"
                            + Environment.NewLine;
            return XmlData;
        }

        /// <summary>
        /// Two steps are equal when their Ids match, whatever their GUID, delay or name.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (!(obj is IRCommandSequence))
                return false;
            return Id == (obj as IRCommandSequence).Id;
        }
    }
}
