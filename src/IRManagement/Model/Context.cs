/*
 * Base model for a remote-control context. Each subclass fills availaibleButtons with the keys it
 * knows, flagged true when they may carry a function. The shared methods assign, clear, query and
 * serialize the button-to-sequence bindings held in configuredButtons. Every single-button
 * operation first checks the key against availaibleButtons and throws a BTException for unknown or
 * disabled keys. _isConfigured is recomputed after each set or reset, so
 * HasAtLeastOneButtonConfigured answers without scanning. ToXML writes the bindings under a ctx
 * tag that is distinct from the localized name given by ContextToString.
 */
using System.Collections.Generic;
using calravia.TiIntMM.IRManagement.Internationalization;
using calravia.TiIntMM.Resources.img;
using System.Drawing;
using calravia.TiIntMM.IRManagement.Service;
using CalraVia.Core.Exceptions;

namespace calravia.TiIntMM.IRManagement.Model
{
    public abstract class Context
    {
        /// <summary>
        /// The associated context type
        /// </summary>
        protected ContextType _contextType;
        public bool IsMandatory
        {
            get { return _isMandatory; }
          }

        /// <summary>
        /// Indicate if at least one button of the context is configured
        /// </summary>
        protected bool _isConfigured;
        protected bool _isMandatory;

        /// <summary>
        /// TV and multimedia share one remote image, the diffusion context has its own, and any
        /// other type yields null.
        /// </summary>
        public Image GetDefaultRemoteImg()
        {
            switch (_contextType)
            {
                case ContextType.diffson:
                    return calravia.TiIntMM.Resources.img.remoteControl.remote.telCtxDifSon;
                case ContextType.tv:
                case ContextType.multimedia:
                    return calravia.TiIntMM.Resources.img.remoteControl.remote.telCtxTvMM;
            }
            return null;
        }

        /// <summary>
        /// Returns the list of all availaible buttons on the current context
        /// </summary>
        public List<RemoteControlButtonKey> GetAllAvailaibleButtons()
        {
            // Keys flagged false are skipped, so for the multimedia context this returns the six
            // navigation keys and not default_amb.
            List<RemoteControlButtonKey> result = new List<RemoteControlButtonKey>();
            foreach (RemoteControlButtonKey key in availaibleButtons.Keys)
            {
                if (availaibleButtons[key] == true)
                {
                    result.Add(key);
                }
            }
            return result;
        }

        /// <summary>
        /// Matching is by exact string equality on AssociatedSequenceID; an empty list means no
        /// button of this context uses that sequence.
        /// </summary>
        public List<RemoteControlButtonInst> GetAllConfiguredButtons(string seqId)
        {
            List<RemoteControlButtonInst> result = new List<RemoteControlButtonInst>();
            foreach (RemoteControlButtonInst button in configuredButtons.Values)
            {
                if (button.AssociatedSequenceID == seqId)
                { result.Add(button); }
            }

            return result;
        }

        public Dictionary<RemoteControlButtonKey, RemoteControlButtonInst> GetAllConfiguredButtons()
        {
            // Returns the dictionary field itself, so entries changed through it skip the
            // availability check and leave _isConfigured as it was.
            return configuredButtons;
        }

        internal RemoteControlButtonInst GetFirstConfiguredButton()
        {
            // The search follows availaibleButtons order, considers only enabled keys, and returns
            // null when none of them is bound.
            foreach (RemoteControlButtonKey key in availaibleButtons.Keys)
            {
                if (availaibleButtons[key] == true)
                {
                    if (configuredButtons.ContainsKey(key))
                    { return configuredButtons[key]; }
                }
            }
            return null;
        }

        internal void SetFunctionForAllButtons(string sequenceId)
        {
            // Clearing first removes bindings to other sequences, so afterwards every enabled key
            // points to sequenceId and nothing else.
            ResetAllConfiguredButtons();
            foreach (RemoteControlButtonKey key in availaibleButtons.Keys)
            {
                if (availaibleButtons[key] == true) { SetButtonFunction(key, new RemoteControlButtonInst(key, sequenceId)); }
            }
        }

        /// <summary>
        /// Set a sequence on a given button
        /// </summary>
        /// <param name="button">the button reference</param>
        /// <param name="buttonInst">a button (must contain the key & the associated sequence)</param>
        public void SetButtonFunction(RemoteControlButtonKey button, RemoteControlButtonInst buttonInst)
        {
            // Availability is tested on the button argument, while the entry is stored under
            // buttonInst.Key.
            if (!availaibleButtons.ContainsKey(button) || availaibleButtons[button] == false)
            {
                throw new BTException((int)CommonNonFatalErrorID.CtxCannotBeSet);
            }

            // Removing before Add replaces an existing binding, since Dictionary.Add throws on a
            // duplicate key.
            if (configuredButtons.ContainsKey(buttonInst.Key))
            { configuredButtons.Remove(buttonInst.Key); }
            configuredButtons.Add(buttonInst.Key, buttonInst);

            this._isConfigured = configuredButtons.Count > 0;
        }

        public void ResetButtonFunction(RemoteControlButtonKey buttonKey)
        {
            if (!availaibleButtons.ContainsKey(buttonKey) || availaibleButtons[buttonKey] == false)
            {
                throw new BTException((int)CommonNonFatalErrorID.CtxCannotBeSet);
            }

            // Resetting an enabled key that has no binding is allowed and leaves the dictionary
            // unchanged.
            if (configuredButtons.ContainsKey(buttonKey))
            { configuredButtons.Remove(buttonKey); }

            this._isConfigured = configuredButtons.Count > 0;
        }

        public RemoteControlButtonInst GetButtonInst(RemoteControlButtonKey buttonKey)
        {
            if (!availaibleButtons.ContainsKey(buttonKey) || availaibleButtons[buttonKey] == false)
            {
                throw new BTException((int)CommonNonFatalErrorID.CtxCannotBeSet);
            }

            // An enabled but unbound key returns null rather than throwing.
            if (configuredButtons.ContainsKey(buttonKey))
            { return configuredButtons[buttonKey]; }
            return null;
        }

        public bool AreAllButtonsConfigured()
        {
            // Disabled keys are ignored, so a context with no enabled keys counts as fully
            // configured.
            foreach (RemoteControlButtonKey button in availaibleButtons.Keys)
            {
                if (availaibleButtons[button] == true && configuredButtons.ContainsKey(button) == false)
                { return false; }
            }
            return true;
        }

        public bool HasAtLeastOneButtonConfigured()
        {
            return _isConfigured;
        }

        internal void ResetAllConfiguredButtons()
        {
            configuredButtons.Clear();
            _isConfigured = false;
        }

        /// <summary>
        /// Returns a user friendly interpretation of a type of context
        /// </summary>
        public static string ContextToString(ContextType ctx)
        {
            // Unknown types fall back to the literal "undefined", which is not localized.
            switch (ctx)
            {
                case ContextType.tv:
                    return GenericUtility.RM.GetString("ir.gui.ctxManager.ctxDesc.tv");
                case ContextType.multimedia:
                    return GenericUtility.RM.GetString("ir.gui.ctxManager.ctxDesc.mm");
                case ContextType.diffson:
                    return GenericUtility.RM.GetString("ir.gui.ctxManager.ctxDesc.diffson");
            }
            return "undefined";
        }

        private static string ContextToXmlTag(ContextType ctx)
        {
            switch (ctx)
            {
                case ContextType.tv:
                    return "tv";
                case ContextType.multimedia:
                    return "multimedia";
                case ContextType.diffson:
                    // The XML tag for the diffusion context is spelled "difson", unlike the enum
                    // member diffson.
                    return "difson";
            }
            return "undefined";
        }

        public string ToXML()
        {
            string sXML = string.Empty;
            // Example: a TV context with one button bound to sequence 3 gives an opening buttons
            // element with ctx="tv". That is followed by one line whose element name comes from
            // ToXmlTag and whose text is 3, then the closing tag.
            sXML = string.Format("<buttons ctx=\"{0}\">", ContextToXmlTag(_contextType)) + System.Environment.NewLine;

            foreach (RemoteControlButtonInst value in configuredButtons.Values)
            {
                sXML += string.Format("<{0}>{1}</{0}>", value.ToXmlTag(), value.AssociatedSequenceID) + System.Environment.NewLine;
            }
            sXML += "</buttons>";

            return sXML;
        }

        /// <summary>
        /// The list of availaible buttons for a given context
        /// </summary>
        protected Dictionary<RemoteControlButtonKey, bool> availaibleButtons = new Dictionary<RemoteControlButtonKey, bool>();

        /// <summary>
        /// The list of configured buttons for a given context
        /// </summary>
        protected Dictionary<RemoteControlButtonKey, RemoteControlButtonInst> configuredButtons = new Dictionary<RemoteControlButtonKey, RemoteControlButtonInst>();

        internal bool IsSequenceUsed(int curSeqId)
        {
            // The integer id is turned into its decimal string, so it matches only buttons whose
            // AssociatedSequenceID is written the same way, such as "3" and not "03".
            List<RemoteControlButtonInst> configuredButtons = GetAllConfiguredButtons(curSeqId.ToString());
            bool seqIsUsed=configuredButtons != null && configuredButtons.Count>0;

            return seqIsUsed;
        }
    }
}
