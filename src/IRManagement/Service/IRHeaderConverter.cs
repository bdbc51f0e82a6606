/*
 * Holds a fixed table, filled once by the static constructor, from command ids 1 to 32 to two-byte
 * codes, and GetPICCode looks a code up by id. The table is a public static field shared by every
 * caller, so any change made through ht is seen by all later lookups.
 */
using System.Collections;

namespace calravia.TiIntMM.IRManagement.Service
{
    class IRHeaderConverter
    {
        /// <summary>
        /// Keys are boxed int values, so a lookup must use an int for the boxed keys to compare
        /// equal.
        /// </summary>
        public static Hashtable ht;

        static IRHeaderConverter()
        {
            ht = new Hashtable();
            ht.Add(1, new byte[] { 0x11, 0x11 });
            ht.Add(2, new byte[] { 0x11, 0x12 });
            ht.Add(3, new byte[] { 0x11, 0x13 });
            ht.Add(4, new byte[] { 0x11, 0x14 });
            ht.Add(5, new byte[] { 0x21, 0x11 });
            ht.Add(6, new byte[] { 0x21, 0x12 });
            ht.Add(7, new byte[] { 0x21, 0x13 });
            ht.Add(8, new byte[] { 0x21, 0x14 });

            ht.Add(9, new byte[] { 0x31, 0x11 });
            ht.Add(10, new byte[] { 0x31, 0x12 });
            ht.Add(11, new byte[] { 0x31, 0x13 });
            ht.Add(12, new byte[] { 0x32, 0x11 });
            ht.Add(13, new byte[] { 0x32, 0x12 });
            ht.Add(14, new byte[] { 0x32, 0x13 });

            ht.Add(15, new byte[] { 0x33, 0x11 });
            ht.Add(16, new byte[] { 0x33, 0x12 });
            ht.Add(17, new byte[] { 0x33, 0x13 });

            ht.Add(18, new byte[] { 0x34, 0x11 });
            ht.Add(19, new byte[] { 0x34, 0x12 });
            ht.Add(20, new byte[] { 0x34, 0x13 });

            ht.Add(21, new byte[] { 0x41, 0x11 });
            ht.Add(22, new byte[] { 0x41, 0x12 });
            ht.Add(23, new byte[] { 0x41, 0x13 });

            ht.Add(24, new byte[] { 0x42, 0x11 });
            ht.Add(25, new byte[] { 0x42, 0x12 });
            ht.Add(26, new byte[] { 0x42, 0x13 });

            ht.Add(27, new byte[] { 0x43, 0x11 });
            ht.Add(28, new byte[] { 0x43, 0x12 });
            ht.Add(29, new byte[] { 0x43, 0x13 });

            ht.Add(30, new byte[] { 0x44, 0x11 });
            ht.Add(31, new byte[] { 0x44, 0x12 });
            ht.Add(32, new byte[] { 0x44, 0x13 });
        }


        /// <summary>
        /// An id outside 1 to 32 is not in the table, so the Hashtable indexer yields null and the
        /// method returns null rather than throwing. The returned array is the stored one, not a
        /// copy.
        /// </summary>
        public static byte[] GetPICCode(int commandID)
        {
            return (byte[])ht[commandID];
        }

    }
}
