/*
 * Keeps the ordered list of wizard steps and an index to the current one. The constructor starts
 * with StartMenu only. BuildSteps replaces the list according to the application ID and, for
 * INTMM, the working mode given earlier through SetWorkingMode. Navigate moves the index within
 * the list's bounds, and GetCurrentStep reads the step at that index.
 */
using System.Collections.Generic;

namespace calravia.TiIntMM.Managers
{
    public class WizardManager
    {
        public enum WizardStep
        {
            undefined = -1,
            StartMenu = 0,
            IRGestManagement = 1, 
            IRExitsManagement = 2,
            IRSequenceManagement = 3,
            IRScenarios = 4,
            BTGUI = 5,
            IRCtxManagement = 6,
            DeviceConfiguration = 7
        }

        public enum NavigationTarget
        {
            Back,
            Forward,
            Home
        }

        /// <summary>
        /// StartMenu is first in every list built here, so Home always lands on it.
        /// </summary>
        private List<WizardStep> _stepArray = new List<WizardStep>();

        /// <summary>
        /// using this event a component can subscribe to StepChanged event
        /// </summary>
        public event StepChangedEventHandler StepChanged;

        private int currentIndex;
        private WorkingMode _cfgMode;
        /// <summary>
        /// Constructor
        /// </summary>
        public WizardManager()
        {
			_stepArray.Add(WizardStep.StartMenu);
            currentIndex = 0;            
        }
		
		/// <summary>
		/// use this method to request navigation to another step in the wizard.
		/// </summary>
		/// <param name="target">specify the destination. available opzions are:
		///  - Back: open previous step
		///  - Forward: open next step
		///  - Home: open first step
		/// </param>
        public void Navigate(NavigationTarget target)
        {
            switch (target)
            {
                case NavigationTarget.Forward:
                    // Forward and Back stop at the ends: for example, in the four-step withoutIR
                    // list, Forward at index 3 stays at 3.
                    if (currentIndex + 1 <= (_stepArray.Count - 1))
                    {
                        currentIndex++;
                    }
                    break;
                case NavigationTarget.Back:
                    if (currentIndex - 1 >= 0)
                    {
                        currentIndex--;
                    }
                    break;
                case NavigationTarget.Home:
                    currentIndex = 0;
                    break;
            }

            // StepChanged fires even when the index did not move, and passes the step at the
            // resulting index.
            if (StepChanged != null)
            {
                StepChanged(_stepArray[currentIndex], target);
            }
        }

		/// <summary>
		/// returnes the current step of the wizard
		/// </summary>
		/// <returns>current wizard step</returns>
        internal WizardStep GetCurrentStep()
        {
            return _stepArray[currentIndex];
        }

        internal void BuildSteps()
        {
            // currentIndex is not reset. If the new list is shorter than the index, or empty,
            // GetCurrentStep throws ArgumentOutOfRangeException.
            _stepArray = new List<WizardStep>();
            switch (AppAttributes.AppID)
            {
                case ApplicationID.MMTOUCH:
                    _stepArray.Add(WizardStep.StartMenu);
                    _stepArray.Add(WizardStep.BTGUI);
                    _stepArray.Add(WizardStep.DeviceConfiguration);
                    break;

                case ApplicationID.INTMM:
                    // SetWorkingMode must be called first; otherwise _cfgMode holds its default
                    // value.
                    switch (_cfgMode)
                    {
                        case WorkingMode.withoutIR:
                            _stepArray.Add(WizardStep.StartMenu);
                            _stepArray.Add(WizardStep.IRCtxManagement);
                            _stepArray.Add(WizardStep.BTGUI);
                            _stepArray.Add(WizardStep.DeviceConfiguration);
                            break;
                        case WorkingMode.withIR:
                            _stepArray.Add(WizardStep.StartMenu);
                            _stepArray.Add(WizardStep.IRGestManagement);
                            _stepArray.Add(WizardStep.IRExitsManagement);
                            _stepArray.Add(WizardStep.IRSequenceManagement);
                            _stepArray.Add(WizardStep.IRScenarios);
                            _stepArray.Add(WizardStep.IRCtxManagement);
                            _stepArray.Add(WizardStep.BTGUI);
                            _stepArray.Add(WizardStep.DeviceConfiguration);
                            break;
                    }
                    break;

                // Application IDs other than MMTOUCH and INTMM leave the list empty.
                default:
                    break;
            }

        }

        internal void SetWorkingMode(WorkingMode cfgMode)
        {
            // Only stores the mode; it takes effect at the next BuildSteps.
            _cfgMode = cfgMode;
        }


    }
}
