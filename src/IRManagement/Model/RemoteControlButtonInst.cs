/*
 * Pairs a remote-control button key with the id of the sequence it triggers, and fixes a display
 * text for that key. The text is looked up once in the constructor through ButtonKeyToString and
 * then returned by ToString, while ToXmlTag gives the enum member name instead.
 */
using System.Text;

using calravia.TiIntMM.Utility;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace calravia.TiIntMM.IRManagement.Model
{
	/// <summary>
	/// Parametrizza il comando in funzione del pulsante del telecomando su cui è stato associato
	/// </summary>

	public class RemoteControlButtonInst
	{
        private RemoteControlButtonKey _buttonKey;
        private string _sequenceId;
        private string _desc;

        /// <summary>
        /// Read-only, because only the constructor sets the key; the sequence id, by contrast, can
        /// be reassigned later.
        /// </summary>
        internal RemoteControlButtonKey Key
        {
            get { return _buttonKey; }
        }

        internal string AssociatedSequenceID
        {
            get { return _sequenceId; }
            set { _sequenceId = value; }
        }

        
        public RemoteControlButtonInst(RemoteControlButtonKey key, string sequenceId)
        {
            _buttonKey = key;
            _sequenceId = sequenceId;
            // The description is computed only here, so ToString keeps the text found at
            // construction time.
            _desc = ButtonKeyToString(_buttonKey);

        }

        /// <summary>
        /// Any key without a case below yields an empty string, and default_amb is shown with the
        /// btnMusic resource text.
        /// </summary>
        public static string ButtonKeyToString(RemoteControlButtonKey key)
        {
            switch (key)
            {
                case RemoteControlButtonKey.up:
                    return GenericUtility.RM.GetString("ir.gui.ctxManager.btnUp");
                case RemoteControlButtonKey.down:
                    return GenericUtility.RM.GetString("ir.gui.ctxManager.btnDown");
                case RemoteControlButtonKey.left:
                    return GenericUtility.RM.GetString("ir.gui.ctxManager.btnLeft");
                case RemoteControlButtonKey.right:
                    return GenericUtility.RM.GetString("ir.gui.ctxManager.btnRight");
                case RemoteControlButtonKey.canc:
                    return GenericUtility.RM.GetString("ir.gui.ctxManager.btnCanc");
                case RemoteControlButtonKey.ok:
                    return GenericUtility.RM.GetString("ir.gui.ctxManager.btnOk");
                case RemoteControlButtonKey.default_amb:
                    return GenericUtility.RM.GetString("ir.gui.ctxManager.btnMusic");
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Uses the enum member name, so key up gives the tag "up", unlike the localized text
        /// returned by ToString.
        /// </summary>
        internal string ToXmlTag()
        {
            return _buttonKey.ToString();
        }
        public override string ToString()
        {
            return _desc;
        }
	}
}
