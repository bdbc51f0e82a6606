namespace calravia.TiIntMM.Resources.img.remoteControl {
    /// <summary>
    ///   Classe di risorse fortemente tipizzata per la ricerca di immagini (remote.resx).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class remote {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("calravia.TiIntMM.Resources.img.remoteControl.remote", typeof(remote).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Drawing.Bitmap telCtxDifSon {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("telCtxDifSon")));
            }
        }
        
        internal static global::System.Drawing.Bitmap telCtxTvMM {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("telCtxTvMM")));
            }
        }
        
        internal static global::System.Drawing.Bitmap telCtxTvMMOkDown {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("telCtxTvMMOkDown")));
            }
        }
        
        internal static global::System.Drawing.Bitmap telCtxTvMMCDown {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("telCtxTvMMCDown")));
            }
        }
        
        internal static global::System.Drawing.Bitmap telCtxTvMMMinDown {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("telCtxTvMMMinDown")));
            }
        }
        
        internal static global::System.Drawing.Bitmap telCtxTvMMArrDx {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("telCtxTvMMArrDx")));
            }
        }
        
        internal static global::System.Drawing.Bitmap telCtxTvMMArrSx {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("telCtxTvMMArrSx")));
            }
        }
        
        internal static global::System.Drawing.Bitmap telCtxTvMMPlusDown {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("telCtxTvMMPlusDown")));
            }
        }
        
        internal static global::System.Drawing.Bitmap telCtxDifSonDown {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("telCtxDifSonDown")));
            }
        }
    }
}
