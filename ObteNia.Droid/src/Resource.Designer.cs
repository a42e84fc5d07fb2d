namespace ObteNia.Droid {
    /// <summary>
    ///  Auto-generated class that holds all references to Android View and Resource IDs
    /// </summary>
    public partial class Resource {
        
        public partial class Id {
            public const int btnAttack = 2131034112;
            public const int btnBL = 2131034113;
            public const int btnGL = 2131034114;
            public const int imgLowAmmo = 2131034115;
            public const int txtAttack = 2131034116;
            public const int txtbl = 2131034117;
            public const int txtgl = 2131034118;
            public const int txtglresult = 2131034119;
            public const int txtLeader = 2131034120;
            public const int txtLeaderResult = 2131034121;
            public const int txtMoral = 2131034122;
            public const int txtRounding = 2131034123;
            public const int txtRoundingDirection = 2131034124;
            public const int txtStraggler = 2131034125;
            static Id() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            private Id() {
            }
        }
        
        public partial class Layout {
            public const int activity_main = 2131099648;
            static Layout() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            private Layout() {
            }
        }
        
        public partial class Raw {
            public const int dicetray = 2131165184;
            public const int dicetray1 = 2131165185;
            public const int dicetray2 = 2131165186;
            public const int dicetray3 = 2131165187;
            public const int fallowfield = 2131165188;
            public const int fallowfield2 = 2131165189;
            public const int fallowfield3 = 2131165190;
            static Raw() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            private Raw() {
            }
        }
        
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
