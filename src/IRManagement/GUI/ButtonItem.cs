namespace calravia.TiIntMM.IRManagement.GUI
{
    class ButtonItem
    {
        string _desc;
        string _value;

        public ButtonItem(string desc, string value)
        {
            _desc = desc;
            _value = value;
        }
        /// <summary>
        /// Returns only the description, so anything that shows this item through ToString displays
        /// the label and not the value.
        /// </summary>
        public override string ToString()
        {
            return _desc;
        }
        /// <summary>
        /// Gives back the value exactly as passed to the constructor.
        /// </summary>
        public string GetValue()
        {
            return _value;
        }
    }
}
