namespace ObteNia.Droid {
    /// <summary>
    ///  Auto-generated class that holds all references to Android View and Resource IDs
    /// </summary>
    public partial class Resource {
        
        public partial class Style {
            static Style() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            private Style() {
            }
        }
        
        public partial class Xml {
            public const int xamarin_essentials_fileprovider_file_paths = 2131230720;
            static Xml() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            private Xml() {
            }
        }
    }
}
