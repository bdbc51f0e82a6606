/*
 * Holds one process-wide list of IR sequences and a current sequence in static fields, so every
 * caller shares the same state. Init stores the XML config manager and loads the list. LoadData
 * also marks the store as initialised and resets the current sequence to the first entry. Command
 * edits act on the current sequence, which SetCurrentSequence, AddDefaultSequence and the removals
 * change. Each edit raises ProjectModified with null arguments.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CalraVia.Core.Exceptions;

#endregion

namespace calravia.TiIntMM.IRManagement.DAL
{
    using calravia.TiIntMM.IRManagement.Internationalization;
    using calravia.TiIntMM.IRManagement.Model;
    using calravia.TiIntMM.IRManagement.Service;
    using calravia.TiIntMM.Managers;

    internal class IRSequenceDAO
    {
        /// <summary>
        /// Static event, so handlers stay attached across repeated Init calls until they are
        /// removed.
        /// </summary>
        public static event ProjectModifiedEventHandler ProjectModified;

        private static List<Sequence> _sequenceList = new List<Sequence>();
        /// <summary>
        /// Public and writable. AddDefaultSequence compares the list count against this value at
        /// each call.
        /// </summary>
        public static int MaxItems = 50;

        private static XMLConfigManager _xmlConfigManager;

        private static bool _inited;

        private static Sequence _currentSequence;

        public static void Init(XMLConfigManager xmlConfigManager)
        {
            _xmlConfigManager = xmlConfigManager;
            // Clear empties the old list object. LoadData then replaces the field with a new list,
            // so a list obtained earlier from GetData ends up empty.
            _sequenceList.Clear();
            LoadData();
            _inited = true;
        }

        public static void LoadData()
        {
            _sequenceList = _xmlConfigManager.LoadSequences();
            // The current sequence is reset to the first one, and any earlier choice is dropped.
            _currentSequence = _sequenceList.Count == 0 ? null : _sequenceList[0];
            // Because LoadData itself sets _inited, CheckInit loads only once, even when Init was
            // never called.
            _inited = true;
        }

        internal static void SaveData()
        {
            _xmlConfigManager.SaveSequences(_sequenceList);
        }

        private static void CheckInit()
        {
            if (!_inited)
            {
                LoadData();
            }
        }

        /// <summary>
        /// Returns the stored list itself, not a copy, so changes made through it change the shared
        /// state.
        /// </summary>
        public static List<Sequence> GetData(bool reload)
        {
            if (reload)
            {
                LoadData();
            }
            return _sequenceList;
        }

        /// <summary>
        /// Returns false at the first sequence with no commands. An empty list gives true.
        /// </summary>
        internal static bool AreAllSequencesConfigured()
        {
            CheckInit();
            
            foreach (Sequence seq in _sequenceList)
            {
                if (seq.GetIRCommandList().Count == 0)
                {
                    return false;
                }
            }

            return true;
        }

        internal static int GetSequencesCount()
        {
            CheckInit();
            return _sequenceList.Count;
        }

        /// <summary>
        /// Gives 0 for an empty list, so the first sequence gets id 1. Ids are max plus one: with
        /// ids 1, 2 and 5 the next is 6, but after removing 5 the next is 3.
        /// </summary>
        private static int GetMaxID()
        {
            int maxId = 0;
            
            foreach (Sequence seq in _sequenceList)
            {
                if (seq.Id > maxId)
                {
                    maxId = seq.Id;
                }
            }

            return maxId;
        }

        public static Sequence AddDefaultSequence()
        {
            CheckInit();
            int newId = GetMaxID() + 1;
            Console.WriteLine("[AddDefaultSequence] new id = " + newId);
            // The limit is checked only here. With MaxItems 50 and 50 sequences, the next add
            // throws maxNrOfSequencesViolated with the limit as its argument, and nothing is added.
            if (_sequenceList.Count + 1 > MaxItems)
            {
                throw new BTException((int)ErrorCodes.maxNrOfSequencesViolated, new string[] { MaxItems.ToString() });
            }
            // The name comes from the ir.sequence.defaultName resource formatted with the new id.
            // The new sequence also becomes the current one.
            Sequence s = new Sequence(newId, Localize.RM.GetString("ir.sequence.defaultName", newId));
            _sequenceList.Add(s);
            _currentSequence = s;
            Console.WriteLine("[AddDefaultSequence] _sequenceList length = " + _sequenceList.Count);
            if (ProjectModified != null)
            {
                ProjectModified(null, null);
            }

            return s;
        }

        public static void RemoveCurrentSequence()
        {
            CheckInit();
            // As after a load, the current sequence becomes the first one, or null when none is
            // left. The event is raised even if nothing was removed.
            _sequenceList.Remove(_currentSequence);
            _currentSequence = _sequenceList.Count == 0 ? null : _sequenceList[0];
           
            if (ProjectModified != null)
            {
                ProjectModified(null, null);
            }
        }

        /// <summary>
        /// Removes the first sequence whose id matches, and raises the event only when one was
        /// found. _currentSequence is left as it was, unlike in RemoveCurrentSequence.
        /// </summary>
        internal static void RemoveSequence(int id)
        {
            CheckInit();
            
            Sequence deleted = null;

            foreach (Sequence seq in _sequenceList)
            {
                if (seq.Id == id)
                {
                    deleted = seq;
                    break;
                }
            }

            if (deleted != null)
            {
                Console.WriteLine("[RemoveSequence] {0}", deleted.Name);
                _sequenceList.Remove(deleted);
                Console.WriteLine("[RemoveSequence] _sequenceList length = " + _sequenceList.Count);
                if (ProjectModified != null)
                {
                    ProjectModified(null, null);
                }
            }
        }

        /// <summary>
        /// Linear search by id. Returns null when no sequence matches.
        /// </summary>
        internal static Sequence GetSequenceByID(int id)
        {
            CheckInit();

            foreach (Sequence seq in _sequenceList)
            {
                if (seq.Id == id)
                {
                    return seq;
                }
            }

            return null;
        }
        
        internal static Sequence GetCurrentSequence()
        {
            CheckInit();
            return _currentSequence;
        }

        /// <summary>
        /// An index past the end is ignored and the current sequence stays as it is.
        /// </summary>
        public static void SetCurrentSequence(int index)
        {
            CheckInit();
            if (index >= _sequenceList.Count)
            {
                return;
            }

            _currentSequence = _sequenceList[index];
        }

        /// <summary>
        /// Sequence is a reference type, since null is assigned to it, so commands added to the
        /// current sequence also show up in the shared list.
        /// </summary>
        public static void AddCommandToCurrentSequence(IRCommandSequence cmd)
        {
            CheckInit();
            _currentSequence.Add(cmd);
            if (ProjectModified != null)
            {
                ProjectModified(null, null);
            }
        }

        /// <summary>
        /// A full command is first converted to its sequence form before it is appended.
        /// </summary>
        public static void AddCommandToCurrentSequence(IRCommandFull cmd)
        {
            CheckInit();
            Console.WriteLine("[SequenceDAO][AddCommandToCurrentSequence] aggiunta comando '{0}' a sequenza: '{1}'", cmd.Name, _currentSequence.Name);
            _currentSequence.Add(IRCommandConverter.IRCommandFull2IRCommandSequence(cmd));
            if (ProjectModified != null)
            {
                ProjectModified(null, null);
            }
        }

        public static void InsertCommandIntoCurrentSequence(int index, IRCommandSequence cmd)
        {
            CheckInit();
            _currentSequence.Insert(index, cmd);
            if (ProjectModified != null)
            {
                ProjectModified(null, null);
            }
        }

        /// <summary>
        /// Removes by position here, or by command object in the next overload. Both raise
        /// ProjectModified.
        /// </summary>
        public static void RemoveCommandFromCurrentSequence(int index)
        {
            CheckInit();
            _currentSequence.Remove(index);
            if (ProjectModified != null)
            {
                ProjectModified(null, null);
            }
        }

        public static void RemoveCommandFromCurrentSequence(IRCommandSequence cmd)
        {
            CheckInit();
            _currentSequence.Remove(cmd);
            if (ProjectModified != null)
            {
                ProjectModified(null, null);
            }
        }

        public static void SwapElementsOfCurrentSequence(int sourceIndex, int destIndex)
        {
            CheckInit();
            _currentSequence.Swap(sourceIndex, destIndex);
            if (ProjectModified != null)
            {
                ProjectModified(null, null);
            }
        }

        /// <summary>
        /// Collects the names, not the ids, of the sequences with at least one command whose ClId
        /// equals the guid. A sequence appears once even if several of its commands match.
        /// </summary>
        internal static List<string> GetLinkedSequences(Guid guid)
        {
            CheckInit();

            List<string> seqs = new List<string>();

            foreach (Sequence seq in _sequenceList)
            {
                List<IRCommandSequence> clist = seq.GetIRCommandList();
                IRCommandSequence tmp = clist.Find(cmd => cmd.ClId == guid);
                if (tmp != null)
                {
                    seqs.Add(seq.Name);
                }
            }

            return seqs;
        }
    }
}
