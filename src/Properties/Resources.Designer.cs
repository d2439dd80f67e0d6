namespace Assistant2.Properties {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Assistant2.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string Folder1 {
            get {
                return ResourceManager.GetString("Folder1", resourceCulture);
            }
        }
        
        internal static string Folder2 {
            get {
                return ResourceManager.GetString("Folder2", resourceCulture);
            }
        }
        
        internal static string Folder3 {
            get {
                return ResourceManager.GetString("Folder3", resourceCulture);
            }
        }
        
        internal static string Folder4 {
            get {
                return ResourceManager.GetString("Folder4", resourceCulture);
            }
        }
        
        internal static string File1 {
            get {
                return ResourceManager.GetString("File1", resourceCulture);
            }
        }
        
        internal static string File2 {
            get {
                return ResourceManager.GetString("File2", resourceCulture);
            }
        }
        
        internal static string File3 {
            get {
                return ResourceManager.GetString("File3", resourceCulture);
            }
        }
        
        internal static string Extension1 {
            get {
                return ResourceManager.GetString("Extension1", resourceCulture);
            }
        }
        
        internal static string Extension2 {
            get {
                return ResourceManager.GetString("Extension2", resourceCulture);
            }
        }
        
        internal static string Tag1 {
            get {
                return ResourceManager.GetString("Tag1", resourceCulture);
            }
        }
        
        internal static string Tag2 {
            get {
                return ResourceManager.GetString("Tag2", resourceCulture);
            }
        }
        
        internal static string Tag3 {
            get {
                return ResourceManager.GetString("Tag3", resourceCulture);
            }
        }
        
        internal static string Tag4 {
            get {
                return ResourceManager.GetString("Tag4", resourceCulture);
            }
        }
        
        internal static string Tag5 {
            get {
                return ResourceManager.GetString("Tag5", resourceCulture);
            }
        }
        
        internal static string Tag6 {
            get {
                return ResourceManager.GetString("Tag6", resourceCulture);
            }
        }
        
        internal static string Sentence1 {
            get {
                return ResourceManager.GetString("Sentence1", resourceCulture);
            }
        }
        
        internal static string Error1 {
            get {
                return ResourceManager.GetString("Error1", resourceCulture);
            }
        }
        
        internal static string Caption2 {
            get {
                return ResourceManager.GetString("Caption2", resourceCulture);
            }
        }
    }
}
