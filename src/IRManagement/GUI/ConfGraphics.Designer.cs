namespace calravia.TiIntMM.IRManagement.GUI {
    /// <summary>
    ///   Classe di risorse fortemente tipizzata per la ricerca di immagini (ConfGraphics.resx).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ConfGraphics {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("calravia.TiIntMM.IRManagement.GUI.ConfGraphics", typeof(ConfGraphics).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Drawing.Bitmap bckg1_v_png {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("bckg1_v_png")));
            }
        }
    }
}
