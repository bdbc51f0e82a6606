/*
 * Named, numbered sequence holding an ordered list of IR commands, capped at MaxItems, which is 32
 * by default. Each Add, Insert, Remove and Swap renumbers the commands' InternalID to their
 * positions. The Remove overloads build a new list rather than editing in place, so a list
 * reference taken earlier through GetIRCommandList no longer reflects the sequence afterwards.
 * ToXML writes the sequence as an IRSeq element wrapping each command's XML.
 */
using System.Collections.Generic;

using CalraVia.Core.Exceptions;
using System;

namespace calravia.TiIntMM.IRManagement.Model
{
    public class Sequence
    {
        int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// These are static, so the cap is shared by every sequence; with MinItems at 0, the Remove
        /// checks throw only on an empty list.
        /// </summary>
        public static int MaxItems = 32;
        public static int MinItems = 0;
        List<IRCommandSequence> _irCommandList = new List<IRCommandSequence>();
        
        public Sequence()
        {
            _irCommandList.Clear();
        }

        public Sequence(int id, string name)
        {
            _id = id;
            _name = name;
            _irCommandList.Clear();
        }

        public void Add(IRCommandSequence cmd)
        {
            if (_irCommandList.Count + 1 > MaxItems)
            {
                throw new BTException((int)CalraVia.Core.Exceptions.CommonNonFatalErrorID.MaxItemReached,MaxItems.ToString());
            }
            
            _irCommandList.Add(cmd);
            RebuildInternalID();
        }

        public void Insert(int index, IRCommandSequence cmd)
        {
            if (_irCommandList.Count+1 > MaxItems)
            {
                throw new BTException((int ) CalraVia.Core.Exceptions.CommonNonFatalErrorID.MaxItemReached,MaxItems.ToString());
            }
            
            // Inserting at Count appends; a larger index throws from List.Insert after the cap
            // check has passed.
            _irCommandList.Insert(index, cmd);
            RebuildInternalID();
        }

        public void Remove(IRCommandSequence cmd)
        {
            if (_irCommandList.Count-1 < MinItems)
            {
                throw new BTException((int)CalraVia.Core.Exceptions.CommonNonFatalErrorID.MinItemReached, MinItems.ToString());
            }
            List<IRCommandSequence> newIr = new List<IRCommandSequence>();
            foreach (IRCommandSequence ir in _irCommandList)
            {
                // Equals decides the match, so every entry equal to cmd is dropped, not just the
                // first.
                if (!ir.Equals(cmd)) { newIr.Add(ir); }
            }
            _irCommandList = newIr;
            RebuildInternalID();
        }

        public void Remove(int index)
        {
            if (_irCommandList.Count - 1 < MinItems)
            {
                throw new BTException((int)CalraVia.Core.Exceptions.CommonNonFatalErrorID.MinItemReached, MinItems.ToString());
            }
            int i = 0;
            List<IRCommandSequence> newIr = new List<IRCommandSequence>();
            foreach(IRCommandSequence ir in _irCommandList)
            {
                // An index outside the list drops nothing, and the renumbering still runs.
                if (index != i)
                { newIr.Add(ir); }
                i++;
            }
            _irCommandList = newIr;
            RebuildInternalID();
        }

        public void Swap(int sourceIndex,int destIndex)
        {
            // An index outside the list throws ArgumentOutOfRangeException from the List indexer
            // before any element is moved.
            IRCommandSequence t = _irCommandList[destIndex];
            _irCommandList[destIndex] = _irCommandList[sourceIndex];
            _irCommandList[sourceIndex] = t;
            RebuildInternalID();
        }

        private void RebuildInternalID()
        {
            int i = 0; 
            foreach(IRCommandSequence ir in _irCommandList)
            {
                // Example: after Swap(0, 2) on three commands, the former third command gets
                // InternalID 0 and the former first gets 2.
                ir.InternalID = i++;
            }
        }

        #region internal methods

        internal List<IRCommandSequence> GetIRCommandList()
        {
            return _irCommandList;
        }

        internal string ToXML()
        {
            // Id and Name go into attributes, the name escaped, followed by each command's XML in
            // list order.
            string xmlContent = string.Format("<IRSeq id=\"{0}\" name=\"{1}\">",this.Id,System.Security.SecurityElement.Escape(this.Name)) + System.Environment.NewLine;
            foreach(IRCommandSequence ir in _irCommandList)
            {
                xmlContent += ir.ToXML();
            }
            xmlContent += "</IRSeq>";
            return xmlContent;
        }
        #endregion
    }
}
