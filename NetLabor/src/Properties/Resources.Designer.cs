namespace NetLabor.Properties {
    /// <summary>
    ///   A erőforrások lekérdezését, stb. végző, erősen típusos erőforrásosztály.
    /// </summary>
    // Az osztály a ResGen vagy a Visual Studio, például a StronglyTypedResourceBuilder segítségével, automatikusan
    // létrejött. Szerkeszteni csak .ResX fájl szerkesztésével lehet .
    // Ha módosítani szeretne egy tagot, lépjen szerkesztésre a .ResX fájlban, majd
    // a ResGen-nel újraépítve, vagy pedig a Visual Studio-val létrehozza azt.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Visszaadja a gyorsítótárazott ResourceManager példányt, amit ez az osztály használ.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("NetLabor.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Felülírja a gyorsítótárazott erőforrás-lekérdező CurrentUICulture tulajdonságát ezzel az
        ///   erősen típusos erőforrásosztállyal.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap menu {
            get {
                object obj = ResourceManager.GetObject("menu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap menuAktiv {
            get {
                object obj = ResourceManager.GetObject("menuAktiv", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap gomb {
            get {
                object obj = ResourceManager.GetObject("gomb", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap gombAktiv {
            get {
                object obj = ResourceManager.GetObject("gombAktiv", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap gombTiltott {
            get {
                object obj = ResourceManager.GetObject("gombTiltott", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap kepHely {
            get {
                object obj = ResourceManager.GetObject("kepHely", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
