/*
 * Copies fields between three command models: the full command, a sequence entry and the GestIRlib
 * IRCommand. Fields with different names are paired by hand, such as Header_Standard with Herader,
 * Type with Typology and Frequency with Freq.
 */
using System;

using calravia.TiIntMM.IRManagement.Model;
using GestIRlib;

namespace calravia.TiIntMM.IRManagement.Service
{
    class IRCommandConverter
    {
        public static IRCommandSequence IRCommandFull2IRCommandSequence(IRCommandFull cmd)
        {
            // A sequence entry built here always starts with Delay 0 and keeps the full command's
            // Id, Name and ClId.
            return new IRCommandSequence { Delay = 0, Id = cmd.Id, Name = cmd.Name, ClId = cmd.ClId };
        }

        public static IRCommand IRCommandFull2GestIRCommand(IRCommandFull cmd)
        {
            return new IRCommand
            {
                CLID = cmd.ClId,
                Brand = cmd.Brand,
                Model = cmd.Model,
                Name = cmd.Name,
                Herader = cmd.Header_Standard,
                Data = cmd.Data,
                Typology = cmd.Type,
                Duty = cmd.Duty,
                Freq = cmd.Frequency
            };
        }

        /// <summary>
        /// The Id comes from idToAssign, not from gestIrCmd, while the other nine fields map back
        /// one to one.
        /// </summary>
        public static IRCommandFull GestIRCommandToIRCommand(IRCommand gestIrCmd, int idToAssign)
        {
            return new IRCommandFull
            {
                Id = idToAssign,
                ClId = gestIrCmd.CLID,
                Brand = gestIrCmd.Brand,
                Model = gestIrCmd.Model,
                Name = gestIrCmd.Name,
                Header_Standard = gestIrCmd.Herader,
                Data = gestIrCmd.Data,
                Type = gestIrCmd.Typology,
                Duty = gestIrCmd.Duty,
                Frequency = gestIrCmd.Freq
            };
        }

    }
}
