/*
 * Tracks a validity flag, errors and warnings for each project module and derives one overall
 * project validity from them. A module must be registered with AddComponent before it is read or
 * updated. SetComponentValidity then stores its results and remembers it as the current module.
 * When asked, it recomputes the global flag as the AND of all modules and raises
 * ProjectStatusChanged with the full dictionary. Any lookup of an unregistered module throws
 * KeyNotFoundException.
 */
using System;
using System.Collections.Generic;

namespace calravia.TiIntMM.Managers
{
    public class ModuleStatus
    {
        private ProjectModules _moduleId;
        /// <summary>
        /// A new module starts as valid, with empty error and warning lists.
        /// </summary>
        private bool _validity = true;
        private List<string> _errors = new List<string>();
        private List<string> _warnings = new List<string>();

        public ProjectModules ProjectModuleID
        {
            get { return _moduleId; }
            set { _moduleId = value; }
        }

        public bool Validity
        {
            get { return _validity; }
            set { _validity = value; }
        }

        public List<string> Errors
        {
            get { return _errors; }
            set { _errors = value; }
        }

        public List<string> Warnings
        {
            get { return _warnings; }
            set { _warnings = value; }
        }
    }

    public class ProjectValidityManager
    {
        public event ProjectStatusChangedEventHandler ProjectStatusChanged;

        private Dictionary<ProjectModules, ModuleStatus> _modulesValidity = new Dictionary<ProjectModules, ModuleStatus>();
        private bool _currentProjectValidity = true;

        private ProjectModules _currentModule;

        public ProjectValidityManager()
        {
        }

        public Dictionary<ProjectModules, ModuleStatus> ModulesValidity
        {
            get { return _modulesValidity; }
        }

        public void AddComponent(ProjectModules module)
        {
            ModuleStatus status = new ModuleStatus();
            status.ProjectModuleID = module;
            // Dictionary.Add throws ArgumentException when the same module is registered twice.
            _modulesValidity.Add(module, status);
        }

        public bool GetComponentValidity(ProjectModules module)
        {
            return _modulesValidity[module].Validity;
        }

        public void SetComponentValidity(ProjectModules module, bool validity, List<string> errors, List<string> warnings, bool updateGlobalProjectValidity)
        {
            // A null errors list is replaced by an empty one.
            if (errors == null)
            {
                errors = new List<string>();
            }

            _modulesValidity[module].Validity = validity;
            if (validity)
            {
                // A valid result clears the existing list in place. An invalid one stores the
                // caller's list itself, so later changes the caller makes to that list still show
                // through.
                _modulesValidity[module].Errors.Clear();
            }
            else
            {
                _modulesValidity[module].Errors = errors;
            }

            // Warnings are stored as given, which can be null.
            _modulesValidity[module].Warnings = warnings;

            _currentModule = module;
            if (updateGlobalProjectValidity)
            {
                RecalculateProjectValidity();
            }
        }

        public bool GetProjectValidity()
        {
            return _currentProjectValidity;
        }

        private void RecalculateProjectValidity()
        {
            // For example, with three modules of which one is invalid, the result is false; with
            // no modules it stays true.
            _currentProjectValidity = true;

            foreach (ProjectModules key in _modulesValidity.Keys)
            {
                bool curModuleValidity = _modulesValidity[key].Validity;
                if (!curModuleValidity)
                {
                    Console.WriteLine("module not valid: {0}", _modulesValidity[key].ProjectModuleID);
                }
                _currentProjectValidity = _currentProjectValidity && curModuleValidity;
            }

            if (ProjectStatusChanged != null)
            {
                ProjectStatusChanged(this, _currentProjectValidity, _currentModule, _modulesValidity);
            }
        }

        /// <summary>
        /// Returns the module last passed to SetComponentValidity; before any such call, the key is
        /// the default value of ProjectModules.
        /// </summary>
        internal ModuleStatus GetCurrentModuleStatus()
        {
            return _modulesValidity[_currentModule];
        }
    }
}
