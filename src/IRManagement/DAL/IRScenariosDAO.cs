/*
 * Keeps the IR scenario collection loaded through the XML config manager and edits it in memory.
 * ProjectModified is raised after each removal and each insert or update, and SaveData writes the
 * collection back. Init stores the manager and loads the data. CheckInit reloads while _inited is
 * still false.
 */
#region

using System.Collections.Generic;
using System.Linq;

#endregion

namespace calravia.TiIntMM.IRManagement.DAL
{
    using calravia.TiIntMM.IRManagement.Model;
    using calravia.TiIntMM.Managers;

    public class IRScenariosDAO
    {
        /// <summary>
        /// Raised with a null sender and null arguments after every remove and every insert or
        /// update, whether or not the collection actually changed.
        /// </summary>
        public event ProjectModifiedEventHandler ProjectModified;

        private IRScenarios _scenariosCollection = new IRScenarios();

        private XMLConfigManager _xmlConfigManager;

        private bool _inited;

        private void CheckInit()
        {
            if (!_inited)
            {
                LoadData();
            }
        }

        public void Init(XMLConfigManager xmlConfigManager)
        {
            _xmlConfigManager = xmlConfigManager;
            _scenariosCollection = new IRScenarios();
            LoadData();
            _inited = true;
        }

        public void LoadData()
        {
            _scenariosCollection = _xmlConfigManager.LoadIRScenarios();
        }

        internal IRScenarios GetData(bool reload)
        {
            if (reload)
            {
                LoadData();
            }
            return _scenariosCollection;
        }

        internal void SaveData()
        {
            CheckInit();
            _xmlConfigManager.SaveIRScenarios(_scenariosCollection);
        }

        /// <summary>
        /// Removal by position or by scenario object, as the two overloads show. Both raise
        /// ProjectModified the same way.
        /// </summary>
        public void RemoveScenario(int idx)
        {
            CheckInit();
            _scenariosCollection.Remove(idx);
            if (ProjectModified != null)
            {
                ProjectModified(null, null);
            }
        }

        public void RemoveScenario(IRScenario irScen)
        {
            CheckInit();
            _scenariosCollection.Remove(irScen);
            if (ProjectModified != null)
            {
                ProjectModified(null, null);
            }
        }

        public void InsertOrUpdateScenario(IRScenario irScen)
        {
            InsertOrUpdateScenario(irScen, -1);
        }

        /// <summary>
        /// FindScenarioByOpen gives ix, with -1 meaning no match. A scenario is added only when
        /// there is no match and no index is given. Otherwise an explicit index wins over the found
        /// one. For ix 3 with indexToUpdate -1, slot 3 is updated. For ix -1 with indexToUpdate 5,
        /// slot 5 is updated. For ix -1 with indexToUpdate -1, the scenario is appended.
        /// </summary>
        public void InsertOrUpdateScenario(IRScenario irScen, int indexToUpdate)
        {
            CheckInit();
            int ix = _scenariosCollection.FindScenarioByOpen(irScen);
            if ((ix == -1) && (indexToUpdate == -1))
            {
                _scenariosCollection.Add(irScen);
            }
            else
            {
                int index = (indexToUpdate == -1) ? ix : indexToUpdate;
                _scenariosCollection.Update(index, irScen);
            }

            if (ProjectModified != null)
            {
                ProjectModified(null, null);
            }
        }

        /// <summary>
        /// True when any scenario's IDSeq equals the id. An empty collection gives false.
        /// </summary>
        internal bool IsSequenceUsed(int curSeqId)
        {
            CheckInit();
            return _scenariosCollection.GetIRScenariosList().Any(scen => scen.IDSeq == curSeqId);
        }
    }
}
