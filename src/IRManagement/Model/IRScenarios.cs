/*
 * Ordered, capped list of IR scenarios whose Id values are rewritten to their list positions after
 * each Add, Insert, Update and Remove. Add and Insert throw a BTException once the list holds
 * MaxItems, 50, entries, and the Remove overloads check against MinItems, 0. The lookup methods
 * scan linearly and return -1 when nothing matches. ToXML concatenates each scenario's XML in list
 * order.
 */
using System.Collections.Generic;
using System;

using CalraVia.Core.Exceptions;

namespace calravia.TiIntMM.IRManagement.Model
{
    public class IRScenarios
    {
        const int MaxItems = 50;
        const int MinItems = 0;
        
        private List<IRScenario> _irScenarioList = new List<IRScenario>();

        public IRScenarios()
        {
            _irScenarioList.Clear();
        }

        internal Int32 FindScenarioByOpen(IRScenario irScen)
        {
            foreach (IRScenario ir in _irScenarioList)
            {
                // Returns the positional Id of the first scenario whose Open value equals the
                // argument's by ==.
                if (ir.Open == irScen.Open) return ir.Id;
            }
            return -1;
        }

        internal Int32 FindScenarioById(IRScenario irScen)
        {
            foreach (IRScenario ir in _irScenarioList)
            {
                // Only presence matters here; the matching Id equals the argument's, so that value
                // is returned.
                if (ir.Id == irScen.Id) return irScen.Id;
            }
            return -1;
        }

        internal void Update(int index, IRScenario irScen)
        {
            // Replaces the entry in place; an index outside the list throws from the List indexer.
            _irScenarioList[index]=irScen;
            RebuildInternalID();
        }
        
        public void Add(IRScenario scen)
        {
            // Example: with 50 entries, 50 + 1 > 50 throws before anything is added.
            if (_irScenarioList.Count + 1 > MaxItems)
            {
                throw new BTException((int)CalraVia.Core.Exceptions.CommonNonFatalErrorID.MaxItemReached,MaxItems.ToString());
            }
            
            _irScenarioList.Add(scen);
            RebuildInternalID();
        }

        public void Insert(int index, IRScenario scen)
        {
            if (_irScenarioList.Count+1 > MaxItems)
            {
                throw new BTException((int ) CalraVia.Core.Exceptions.CommonNonFatalErrorID.MaxItemReached,MaxItems.ToString());
            }
            
            _irScenarioList.Insert(index, scen);
            RebuildInternalID();
        }

        public void Remove(IRScenario scen)
        {
            // With MinItems at 0, this throws only for an empty list; a scenario not in the list
            // is ignored by List.Remove.
            if (_irScenarioList.Count-1 < MinItems)
            {
                throw new BTException((int)CalraVia.Core.Exceptions.CommonNonFatalErrorID.MinItemReached, MinItems.ToString());
            }

            _irScenarioList.Remove(scen);
            RebuildInternalID();
        }

        public void Remove(int index)
        {
            if (_irScenarioList.Count < MinItems)
            {
                throw new BTException((int)CalraVia.Core.Exceptions.CommonNonFatalErrorID.MinItemReached, MinItems.ToString());
            }
            RebuildInternalID();
        }

        private void RebuildInternalID()
        {
            int i = 0; 
            foreach(IRScenario ir in _irScenarioList)
            {
                // Ids run 0, 1, 2 in list order, so an Id saved before an insert or removal may
                // point to another scenario afterwards.
                ir.Id = i++;
            }
        }
        
        #region internal methods
        
        internal List<IRScenario> GetIRScenariosList()
        {
            return _irScenarioList;
        }

        internal string ToXML()
        {
            string xmlContent = "";
            foreach (IRScenario ir in _irScenarioList)
            {
                xmlContent += ir.ToXML();
            }
            return xmlContent;
        }
        #endregion
    }
}
