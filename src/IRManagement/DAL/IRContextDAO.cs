/*
 * Keeps the IR contexts loaded through the XML config manager and answers which contexts a
 * sequence is linked to. Init must come first, since it stores the manager that every load and
 * save goes through. It then loads the data and sets _inited. SaveData writes the cached contexts
 * back through the same manager.
 */
#region

using System.Collections.Generic;

#endregion

namespace calravia.TiIntMM.IRManagement.DAL
{
    using calravia.TiIntMM.IRManagement.Model;

    public class IRContextDAO
    {
        private IntMMContexts _intMMContexts;

        private XMLConfigManager _xmlConfigManager;

        private bool _inited;

        /// <summary>
        /// Only Init sets _inited, so before Init every call that passes through here reloads the
        /// contexts.
        /// </summary>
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
            LoadData();
            _inited = true;
        }

        public void LoadData()
        {
            _intMMContexts = _xmlConfigManager.LoadContexts();
        }

        internal void SaveData()
        {
            CheckInit();
            _xmlConfigManager.SaveContexts(_intMMContexts);
        }

        /// <summary>
        /// With reload true the cache is replaced by a fresh load, so unsaved edits are lost. With
        /// false the cached contexts are returned without calling CheckInit.
        /// </summary>
        internal IntMMContexts GetData(bool reload)
        {
            if (reload)
            {
                LoadData();
            }
            return _intMMContexts;
        }

        internal List<Context> GetLinkedContexts(string seqID)
        {
            CheckInit();
            return _intMMContexts.GetLinkedContexts(seqID);
        }

        /// <summary>
        /// Only contexts linked to the id, passed as a string, are checked. The first one that uses
        /// the numeric id gives true. No linked context gives false.
        /// </summary>
        internal bool IsSequenceUsed(int curSeqId)
        {
            CheckInit();
            foreach (Context context in _intMMContexts.GetLinkedContexts(curSeqId.ToString()))
            {
                if (context.IsSequenceUsed(curSeqId))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
