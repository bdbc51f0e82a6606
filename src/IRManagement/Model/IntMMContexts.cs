/*
 * Groups the three remote contexts of a project, each created empty by the constructor, and works
 * across them. ToXML concatenates their XML in TV, multimedia, diffusion order. Validate turns
 * their configuration state into localized error messages. GetLinkedContexts reports which
 * contexts bind a given sequence id.
 */
using System.Collections.Generic;
using calravia.TiIntMM.Managers;
using calravia.TiIntMM.IRManagement.Internationalization;
using CalraVia.Core.Resources;


namespace calravia.TiIntMM.IRManagement.Model
{
    public class IntMMContexts
    {
        public TvContext TvContext;
        public MultiMediaContext MultiMediaContext;
        public DifSonContext DifSonContext;

        public IntMMContexts()
        {
            TvContext = new TvContext();
            MultiMediaContext = new MultiMediaContext();
            DifSonContext = new DifSonContext();
        }
        internal string ToXML()
        {
            string xmlContent = string.Empty;
            xmlContent += TvContext.ToXML();
            xmlContent += MultiMediaContext.ToXML();
            xmlContent += DifSonContext.ToXML();

            return xmlContent;
        }

        internal void Validate(out List<string> projectErrors, out List<string> projectWarnings,WorkingMode workingMode, bool showWarnings)
        {
            #region Console mode
            System.Console.WriteLine(@"[IntMMContexts][Validate]");
            #endregion
            // Both lists are created fresh on each call, so errors from an earlier call never
            // carry over.
            projectErrors = new List<string>();
            projectWarnings = new List<string>();
            // In withIR mode, the TV context must have at least one binding and, once it has one,
            // all its enabled keys bound. Multimedia may stay empty but must not be partly bound.
            // WithVideoDistribution adds no context-specific checks.
            switch (workingMode)
            {
                case WorkingMode.withIR:
                    if (TvContext.HasAtLeastOneButtonConfigured() == false)
                    { projectErrors.Add(GenericUtility.RM.GetString("ir.gui.ctxManager.TVContextNotConfigured")); }

                    if (TvContext.HasAtLeastOneButtonConfigured() == true && TvContext.AreAllButtonsConfigured() == false)
                    { projectErrors.Add(GenericUtility.RM.GetString("ir.gui.ctxManager.TvContextNotFullyConfigured")); }

                    if (MultiMediaContext.HasAtLeastOneButtonConfigured() == true && MultiMediaContext.AreAllButtonsConfigured() == false)
                    { projectErrors.Add(GenericUtility.RM.GetString("ir.gui.ctxManager.MultiMediaContextNotFullyConfigured")); }
                    break;
                case WorkingMode.WithVideoDistribution:
                    break;
            }

            // The diffusion check runs in every working mode, after the switch.
            if (DifSonContext.HasAtLeastOneButtonConfigured() == true && DifSonContext.AreAllButtonsConfigured() == false)
            { projectErrors.Add(GenericUtility.RM.GetString("ir.gui.ctxManager.DifSonContextNotFullyConfigured")); }
        }

        internal List<Context> GetLinkedContexts(string seqID)
        {
            List<Context> linkedContext = new List<Context>();
            // Contexts are added in TV, diffusion, multimedia order, which is not the ToXML order;
            // an empty list means no context uses the sequence.
            List<RemoteControlButtonInst> btnInst = TvContext.GetAllConfiguredButtons(seqID);
            if (btnInst.Count > 0) linkedContext.Add(TvContext);

            btnInst = DifSonContext.GetAllConfiguredButtons(seqID);
            if (btnInst.Count > 0) linkedContext.Add(DifSonContext);

            btnInst = MultiMediaContext.GetAllConfiguredButtons(seqID);
            if (btnInst.Count > 0) linkedContext.Add(MultiMediaContext);

            return linkedContext;
        }
    }
}
