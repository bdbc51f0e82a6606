using System;
using calravia.TiIntMM.IRManagement.Service;

namespace calravia.TiIntMM.IRManagement.Model
{
    /// <summary>
    /// A learned IR command with its device details and two headers. The IR-file header carries the
    /// PIC code and the exit bits; the standard header is derived from it.
    /// </summary>
    public class IRCommandFull : IRCommandBase
    {       
        /// <summary>
        /// Index du Header IR correspondant à la position de l'octet indiquant
        /// S'il sagit d'un signal destiné à la fonction temporisation de la sortie TX1
        /// Ou la fonction 
        /// </summary>
        private const int indexOfExitByte = 5;

        private string _brand;
        /// <summary>
        /// Marque de l'applicance
        /// </summary>
        public string Brand
        {
            get { return _brand; }
            set { _brand = value; }
        }
        private string _model;
        /// <summary>
        /// Modèle de l'appliance
        /// </summary>
        public string Model
        {
            get { return _model; }
            set { _model = value; }
        }
        private string _type;
        /// <summary>
        /// Type de l'appliance
        /// </summary>
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
        private byte _duty;
        /// <summary>
        /// Durée de pulse du Header du signal IR
        /// </summary>
        public byte Duty
        {
            get { return _duty; }
            set { _duty = value; }
        }
        private byte _frequency;
        /// <summary>
        /// Fréquence du Header du signal IR
        /// </summary>
        public byte Frequency
        {
            get { return _frequency; }
            set { _frequency = value; }
        }
        
        /// <summary>
        /// Header du signal IR sans identifiant de sortie
        /// </summary>
        byte[] _header_Standard;
        /// <summary>
        /// Header du signal IR sans identifiant de sortie
        /// </summary>
        public byte[] Header_Standard
        {
            get { return _header_Standard; }
            set
            {
                _header_Standard = value;
                // The IR-file header is a copy, so writing the PIC code into it leaves the
                // caller's standard array untouched.
                _header_IRFile = new byte[value.Length];
                Array.Copy(value, _header_IRFile, value.Length);
                Console.WriteLine("[Header_Standard] _id={0}",_id);
                byte[] picID = null;
                    // The PIC code comes from _id at this moment; changing Id afterwards does not
                    // refresh the header.
                    picID = IRHeaderConverter.GetPICCode(_id);
                                
                // The header must be at least as long as the PIC code, or Array.Copy throws.
                Array.Copy(picID,_header_IRFile,picID.Length);
                Console.WriteLine("[Header_Standard] _header_IRFile -> [{0}][{1}]",_header_IRFile[0],_header_IRFile[1]);
            }
        }

        /// <summary>
        /// Header du Header du signal IR avec identifiant de sortie
        /// </summary>
        byte[] _header_IRFile;
        /// <summary>
        /// Header du Header du signal IR avec identifiant de sortie
        /// </summary>
        public byte[] Header_IRFile
        {
            get { return _header_IRFile; }
            set { 
                // The caller's array is kept and its leading bytes are overwritten in place.
                _header_IRFile = value;
                //Injection du PIC en fonction du header du signal IR
                Console.WriteLine("[Header_IRFile] _id={0}",_id);
                byte[] picID = null;
                picID = IRHeaderConverter.GetPICCode(_id);
                Array.Copy(picID, _header_IRFile, picID.Length);
                Console.WriteLine("[Header_IRFile] _header_IRFile -> [{0}][{1}]",_header_IRFile[0],_header_IRFile[1]);
                
                // Example: an exit byte of 0x06 becomes 0x07 after the OR and 0x05 after the AND,
                // meaning bit 0 is set and bit 1 is clear.
                _header_Standard = new byte[value.Length];
                Array.Copy(value, _header_Standard, value.Length);
                // The standard header's leading bytes are replaced with this fixed pair instead of
                // the PIC code.
                byte[] tmpPIC = new byte[] { 0x11, 0x11 };
                Array.Copy(tmpPIC, _header_Standard,tmpPIC.Length);

                //Standard header: Set TX flag to 0
                _header_Standard[indexOfExitByte] |= 0x01 ;//On force le premier bit à 1 pour la sortie temporisé
                _header_Standard[indexOfExitByte] &= 0xFD;//On force la valeur flag à 0;
            }
        }
        /// <summary>
        /// TX1 sets bit 0 and clears bit 1, while TX2 does the opposite. Other values leave the
        /// byte as it is. The header needs at least six bytes.
        /// </summary>
        public void SetExit(Exits exit)
        {
            byte tempByte = _header_IRFile[indexOfExitByte];
            switch(exit)
            {
                case Exits.TX1:
                    tempByte |= 0x01;
                    tempByte &= 0xFD;
                    break;
                case Exits.TX2:
                    tempByte &= 0xFE;
                    tempByte |= 0x02;
                    break;
            }
            _header_IRFile[indexOfExitByte] = tempByte;
        }

        public Exits GetExit()
        {
            byte tempByte = _header_IRFile[indexOfExitByte];
            // Example: 0x05 gives TX1 and 0x06 gives TX2. Both bits set, as in 0x03, or neither,
            // as in 0x04, gives undefined.
            if ((tempByte & 0xFE) != tempByte && (tempByte & 0xFD) == tempByte)
            {
                return Exits.TX1;
            }
            if ((tempByte & 0xFE) == tempByte && (tempByte & 0xFD) != tempByte)
            {
                return Exits.TX2;
            }
            return Exits.undefined;
        }

        byte[] _data;
        public byte[] Data
        {
            get { return _data; }
            set { _data = value; }
        }
        
        public IRCommandFull()
        {
            
        }

        

        public override string ToXML()
        {
            // The name is wrapped in CDATA and brand, model and type are escaped, so markup
            // characters in them stay literal text.
            string str = string.Format("<IR id=\"{0}\">", Id) + System.Environment.NewLine +
                        string.Format("  <classID>{0}</classID>",ClId.ToString()) + System.Environment.NewLine +
                        string.Format("  <brand>{0}</brand>", System.Security.SecurityElement.Escape(Brand)) + System.Environment.NewLine + 
                        string.Format("  <model>{0}</model>", System.Security.SecurityElement.Escape(Model)) + System.Environment.NewLine +
                        string.Format("  <type>{0}</type>", System.Security.SecurityElement.Escape(Type)) + System.Environment.NewLine +
                        string.Format("  <duty>{0}</duty>", Duty) + System.Environment.NewLine +
                        string.Format("  <frequency>{0}</frequency>", Frequency) + System.Environment.NewLine +
                            string.Format("  <name><![CDATA[{0}]]></name>", Name) + System.Environment.NewLine +
                            "</IR>" + System.Environment.NewLine;
            return str;
        }
    }
}
