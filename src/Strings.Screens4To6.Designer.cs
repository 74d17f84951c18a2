namespace _050Plus {
    internal partial class Strings {
        
        internal static string STR_S4_15_6 {
            get {
                return ResourceManager.GetString("STR_S4_15_6", resourceCulture);
            }
        }
        
        internal static string STR_S4_15_7 {
            get {
                return ResourceManager.GetString("STR_S4_15_7", resourceCulture);
            }
        }
        
        internal static string STR_S4_15_8 {
            get {
                return ResourceManager.GetString("STR_S4_15_8", resourceCulture);
            }
        }
        
        internal static string STR_S4_15_9 {
            get {
                return ResourceManager.GetString("STR_S4_15_9", resourceCulture);
            }
        }
        
        internal static string STR_S4_18_1 {
            get {
                return ResourceManager.GetString("STR_S4_18_1", resourceCulture);
            }
        }
        
        internal static string STR_S4_18_2 {
            get {
                return ResourceManager.GetString("STR_S4_18_2", resourceCulture);
            }
        }
        
        internal static string STR_S4_18_3 {
            get {
                return ResourceManager.GetString("STR_S4_18_3", resourceCulture);
            }
        }
        
        internal static string STR_S4_18_4 {
            get {
                return ResourceManager.GetString("STR_S4_18_4", resourceCulture);
            }
        }
        
        internal static string STR_S4_18_5 {
            get {
                return ResourceManager.GetString("STR_S4_18_5", resourceCulture);
            }
        }
        
        internal static string STR_S4_18_6 {
            get {
                return ResourceManager.GetString("STR_S4_18_6", resourceCulture);
            }
        }
        
        internal static string STR_S4_18_7 {
            get {
                return ResourceManager.GetString("STR_S4_18_7", resourceCulture);
            }
        }
        
        internal static string STR_S4_18A_1 {
            get {
                return ResourceManager.GetString("STR_S4_18A_1", resourceCulture);
            }
        }
        
        internal static string STR_S4_18A_2 {
            get {
                return ResourceManager.GetString("STR_S4_18A_2", resourceCulture);
            }
        }
        
        internal static string STR_S4_18A_3 {
            get {
                return ResourceManager.GetString("STR_S4_18A_3", resourceCulture);
            }
        }
        
        internal static string STR_S4_18A_4 {
            get {
                return ResourceManager.GetString("STR_S4_18A_4", resourceCulture);
            }
        }
        
        internal static string STR_S4_18A_5 {
            get {
                return ResourceManager.GetString("STR_S4_18A_5", resourceCulture);
            }
        }
        
        internal static string STR_S4_18A_6 {
            get {
                return ResourceManager.GetString("STR_S4_18A_6", resourceCulture);
            }
        }
        
        internal static string STR_S4_18A_7 {
            get {
                return ResourceManager.GetString("STR_S4_18A_7", resourceCulture);
            }
        }
        
        internal static string STR_S4_19_1 {
            get {
                return ResourceManager.GetString("STR_S4_19_1", resourceCulture);
            }
        }
        
        internal static string STR_S4_19_2 {
            get {
                return ResourceManager.GetString("STR_S4_19_2", resourceCulture);
            }
        }
        
        internal static string STR_S4_19_3 {
            get {
                return ResourceManager.GetString("STR_S4_19_3", resourceCulture);
            }
        }
        
        internal static string STR_S4_19_4 {
            get {
                return ResourceManager.GetString("STR_S4_19_4", resourceCulture);
            }
        }
        
        internal static string STR_S4_19_5 {
            get {
                return ResourceManager.GetString("STR_S4_19_5", resourceCulture);
            }
        }
        
        internal static string STR_S4_19_6 {
            get {
                return ResourceManager.GetString("STR_S4_19_6", resourceCulture);
            }
        }
        
        internal static string STR_S4_19_7 {
            get {
                return ResourceManager.GetString("STR_S4_19_7", resourceCulture);
            }
        }
        
        internal static string STR_S4_19A_1 {
            get {
                return ResourceManager.GetString("STR_S4_19A_1", resourceCulture);
            }
        }
        
        internal static string STR_S4_19A_2 {
            get {
                return ResourceManager.GetString("STR_S4_19A_2", resourceCulture);
            }
        }
        
        internal static string STR_S4_19A_3 {
            get {
                return ResourceManager.GetString("STR_S4_19A_3", resourceCulture);
            }
        }
        
        internal static string STR_S4_19A_4 {
            get {
                return ResourceManager.GetString("STR_S4_19A_4", resourceCulture);
            }
        }
        
        internal static string STR_S4_19A_5 {
            get {
                return ResourceManager.GetString("STR_S4_19A_5", resourceCulture);
            }
        }
        
        internal static string STR_S4_19A_6 {
            get {
                return ResourceManager.GetString("STR_S4_19A_6", resourceCulture);
            }
        }
        
        internal static string STR_S4_19A_7 {
            get {
                return ResourceManager.GetString("STR_S4_19A_7", resourceCulture);
            }
        }
        
        internal static string STR_S4_1A_1 {
            get {
                return ResourceManager.GetString("STR_S4_1A_1", resourceCulture);
            }
        }
        
        internal static string STR_S4_1A_2 {
            get {
                return ResourceManager.GetString("STR_S4_1A_2", resourceCulture);
            }
        }
        
        internal static string STR_S4_1A_3 {
            get {
                return ResourceManager.GetString("STR_S4_1A_3", resourceCulture);
            }
        }
        
        internal static string STR_S4_1A_4 {
            get {
                return ResourceManager.GetString("STR_S4_1A_4", resourceCulture);
            }
        }
        
        internal static string STR_S4_1A_5 {
            get {
                return ResourceManager.GetString("STR_S4_1A_5", resourceCulture);
            }
        }
        
        internal static string STR_S4_2A_1 {
            get {
                return ResourceManager.GetString("STR_S4_2A_1", resourceCulture);
            }
        }
        
        internal static string STR_S4_2A_2 {
            get {
                return ResourceManager.GetString("STR_S4_2A_2", resourceCulture);
            }
        }
        
        internal static string STR_S4_2A_3 {
            get {
                return ResourceManager.GetString("STR_S4_2A_3", resourceCulture);
            }
        }
        
        internal static string STR_S4_2A_4 {
            get {
                return ResourceManager.GetString("STR_S4_2A_4", resourceCulture);
            }
        }
        
        internal static string STR_S4_2A_5 {
            get {
                return ResourceManager.GetString("STR_S4_2A_5", resourceCulture);
            }
        }
        
        internal static string STR_S4_2A_6 {
            get {
                return ResourceManager.GetString("STR_S4_2A_6", resourceCulture);
            }
        }
        
        internal static string STR_S4_2B_1 {
            get {
                return ResourceManager.GetString("STR_S4_2B_1", resourceCulture);
            }
        }
        
        internal static string STR_S4_2B_2 {
            get {
                return ResourceManager.GetString("STR_S4_2B_2", resourceCulture);
            }
        }
        
        internal static string STR_S4_2B_3 {
            get {
                return ResourceManager.GetString("STR_S4_2B_3", resourceCulture);
            }
        }
        
        internal static string STR_S4_2B_4 {
            get {
                return ResourceManager.GetString("STR_S4_2B_4", resourceCulture);
            }
        }
        
        internal static string STR_S4_2B_5 {
            get {
                return ResourceManager.GetString("STR_S4_2B_5", resourceCulture);
            }
        }
        
        internal static string STR_S4_2B_6 {
            get {
                return ResourceManager.GetString("STR_S4_2B_6", resourceCulture);
            }
        }
        
        internal static string STR_S4_2F_1 {
            get {
                return ResourceManager.GetString("STR_S4_2F_1", resourceCulture);
            }
        }
        
        internal static string STR_S4_2F_2 {
            get {
                return ResourceManager.GetString("STR_S4_2F_2", resourceCulture);
            }
        }
        
        internal static string STR_S4_2F_3 {
            get {
                return ResourceManager.GetString("STR_S4_2F_3", resourceCulture);
            }
        }
        
        internal static string STR_S4_2F_4 {
            get {
                return ResourceManager.GetString("STR_S4_2F_4", resourceCulture);
            }
        }
        
        internal static string STR_S4_2F_5 {
            get {
                return ResourceManager.GetString("STR_S4_2F_5", resourceCulture);
            }
        }
        
        internal static string STR_S4_2F_6 {
            get {
                return ResourceManager.GetString("STR_S4_2F_6", resourceCulture);
            }
        }
        
        internal static string STR_S4_4_1 {
            get {
                return ResourceManager.GetString("STR_S4_4_1", resourceCulture);
            }
        }
        
        internal static string STR_S4_4_2 {
            get {
                return ResourceManager.GetString("STR_S4_4_2", resourceCulture);
            }
        }
        
        internal static string STR_S4_4_3 {
            get {
                return ResourceManager.GetString("STR_S4_4_3", resourceCulture);
            }
        }
        
        internal static string STR_S4_5_1 {
            get {
                return ResourceManager.GetString("STR_S4_5_1", resourceCulture);
            }
        }
        
        internal static string STR_S4_5_10 {
            get {
                return ResourceManager.GetString("STR_S4_5_10", resourceCulture);
            }
        }
        
        internal static string STR_S4_5_11 {
            get {
                return ResourceManager.GetString("STR_S4_5_11", resourceCulture);
            }
        }
        
        internal static string STR_S4_5_12 {
            get {
                return ResourceManager.GetString("STR_S4_5_12", resourceCulture);
            }
        }
        
        internal static string STR_S4_5_13 {
            get {
                return ResourceManager.GetString("STR_S4_5_13", resourceCulture);
            }
        }
        
        internal static string STR_S4_5_14 {
            get {
                return ResourceManager.GetString("STR_S4_5_14", resourceCulture);
            }
        }
        
        internal static string STR_S4_5_2 {
            get {
                return ResourceManager.GetString("STR_S4_5_2", resourceCulture);
            }
        }
        
        internal static string STR_S4_5_3 {
            get {
                return ResourceManager.GetString("STR_S4_5_3", resourceCulture);
            }
        }
        
        internal static string STR_S4_5_4 {
            get {
                return ResourceManager.GetString("STR_S4_5_4", resourceCulture);
            }
        }
        
        internal static string STR_S4_5_5 {
            get {
                return ResourceManager.GetString("STR_S4_5_5", resourceCulture);
            }
        }
        
        internal static string STR_S4_5_6 {
            get {
                return ResourceManager.GetString("STR_S4_5_6", resourceCulture);
            }
        }
        
        internal static string STR_S4_5_7 {
            get {
                return ResourceManager.GetString("STR_S4_5_7", resourceCulture);
            }
        }
        
        internal static string STR_S4_5_8 {
            get {
                return ResourceManager.GetString("STR_S4_5_8", resourceCulture);
            }
        }
        
        internal static string STR_S4_5_9 {
            get {
                return ResourceManager.GetString("STR_S4_5_9", resourceCulture);
            }
        }
        
        internal static string STR_S4_6A_1 {
            get {
                return ResourceManager.GetString("STR_S4_6A_1", resourceCulture);
            }
        }
        
        internal static string STR_S4_6A_2 {
            get {
                return ResourceManager.GetString("STR_S4_6A_2", resourceCulture);
            }
        }
        
        internal static string STR_S4_6A_3 {
            get {
                return ResourceManager.GetString("STR_S4_6A_3", resourceCulture);
            }
        }
        
        internal static string STR_S4_6A_4 {
            get {
                return ResourceManager.GetString("STR_S4_6A_4", resourceCulture);
            }
        }
        
        internal static string STR_S4_6A_5 {
            get {
                return ResourceManager.GetString("STR_S4_6A_5", resourceCulture);
            }
        }
        
        internal static string STR_S4_6A_6 {
            get {
                return ResourceManager.GetString("STR_S4_6A_6", resourceCulture);
            }
        }
        
        internal static string STR_S4_6A_7 {
            get {
                return ResourceManager.GetString("STR_S4_6A_7", resourceCulture);
            }
        }
        
        internal static string STR_S4_6B_1 {
            get {
                return ResourceManager.GetString("STR_S4_6B_1", resourceCulture);
            }
        }
        
        internal static string STR_S4_6B_10 {
            get {
                return ResourceManager.GetString("STR_S4_6B_10", resourceCulture);
            }
        }
        
        internal static string STR_S4_6B_2 {
            get {
                return ResourceManager.GetString("STR_S4_6B_2", resourceCulture);
            }
        }
        
        internal static string STR_S4_6B_3 {
            get {
                return ResourceManager.GetString("STR_S4_6B_3", resourceCulture);
            }
        }
        
        internal static string STR_S4_6B_4 {
            get {
                return ResourceManager.GetString("STR_S4_6B_4", resourceCulture);
            }
        }
        
        internal static string STR_S4_6B_5 {
            get {
                return ResourceManager.GetString("STR_S4_6B_5", resourceCulture);
            }
        }
        
        internal static string STR_S4_6B_6 {
            get {
                return ResourceManager.GetString("STR_S4_6B_6", resourceCulture);
            }
        }
        
        internal static string STR_S4_6B_7 {
            get {
                return ResourceManager.GetString("STR_S4_6B_7", resourceCulture);
            }
        }
        
        internal static string STR_S4_6B_8 {
            get {
                return ResourceManager.GetString("STR_S4_6B_8", resourceCulture);
            }
        }
        
        internal static string STR_S4_6B_9 {
            get {
                return ResourceManager.GetString("STR_S4_6B_9", resourceCulture);
            }
        }
        
        internal static string STR_S4_7_1 {
            get {
                return ResourceManager.GetString("STR_S4_7_1", resourceCulture);
            }
        }
        
        internal static string STR_S4_7_11 {
            get {
                return ResourceManager.GetString("STR_S4_7_11", resourceCulture);
            }
        }
        
        internal static string STR_S4_7_2 {
            get {
                return ResourceManager.GetString("STR_S4_7_2", resourceCulture);
            }
        }
        
        internal static string STR_S4_7_21 {
            get {
                return ResourceManager.GetString("STR_S4_7_21", resourceCulture);
            }
        }
        
        internal static string STR_S4_7_3 {
            get {
                return ResourceManager.GetString("STR_S4_7_3", resourceCulture);
            }
        }
        
        internal static string STR_S4_7_31 {
            get {
                return ResourceManager.GetString("STR_S4_7_31", resourceCulture);
            }
        }
        
        internal static string STR_S4_7_4 {
            get {
                return ResourceManager.GetString("STR_S4_7_4", resourceCulture);
            }
        }
        
        internal static string STR_S4_7_41 {
            get {
                return ResourceManager.GetString("STR_S4_7_41", resourceCulture);
            }
        }
        
        internal static string STR_S4_7_5 {
            get {
                return ResourceManager.GetString("STR_S4_7_5", resourceCulture);
            }
        }
        
        internal static string STR_S4_7_51 {
            get {
                return ResourceManager.GetString("STR_S4_7_51", resourceCulture);
            }
        }
        
        internal static string STR_S4_7_6 {
            get {
                return ResourceManager.GetString("STR_S4_7_6", resourceCulture);
            }
        }
        
        internal static string STR_S4_7_61 {
            get {
                return ResourceManager.GetString("STR_S4_7_61", resourceCulture);
            }
        }
        
        internal static string STR_S4_7_7 {
            get {
                return ResourceManager.GetString("STR_S4_7_7", resourceCulture);
            }
        }
        
        internal static string STR_S4_7_71 {
            get {
                return ResourceManager.GetString("STR_S4_7_71", resourceCulture);
            }
        }
        
        internal static string STR_S4_7_8 {
            get {
                return ResourceManager.GetString("STR_S4_7_8", resourceCulture);
            }
        }
        
        internal static string STR_S5_1_1 {
            get {
                return ResourceManager.GetString("STR_S5_1_1", resourceCulture);
            }
        }
        
        internal static string STR_S5_1_2 {
            get {
                return ResourceManager.GetString("STR_S5_1_2", resourceCulture);
            }
        }
        
        internal static string STR_S5_1_3 {
            get {
                return ResourceManager.GetString("STR_S5_1_3", resourceCulture);
            }
        }
        
        internal static string STR_S5_1_4 {
            get {
                return ResourceManager.GetString("STR_S5_1_4", resourceCulture);
            }
        }
        
        internal static string STR_S5_1_5 {
            get {
                return ResourceManager.GetString("STR_S5_1_5", resourceCulture);
            }
        }
        
        internal static string STR_S5_3_1 {
            get {
                return ResourceManager.GetString("STR_S5_3_1", resourceCulture);
            }
        }
        
        internal static string STR_S5_3_10 {
            get {
                return ResourceManager.GetString("STR_S5_3_10", resourceCulture);
            }
        }
        
        internal static string STR_S5_3_11 {
            get {
                return ResourceManager.GetString("STR_S5_3_11", resourceCulture);
            }
        }
        
        internal static string STR_S5_3_12 {
            get {
                return ResourceManager.GetString("STR_S5_3_12", resourceCulture);
            }
        }
        
        internal static string STR_S5_3_13 {
            get {
                return ResourceManager.GetString("STR_S5_3_13", resourceCulture);
            }
        }
        
        internal static string STR_S5_3_14 {
            get {
                return ResourceManager.GetString("STR_S5_3_14", resourceCulture);
            }
        }
        
        internal static string STR_S5_3_15 {
            get {
                return ResourceManager.GetString("STR_S5_3_15", resourceCulture);
            }
        }
        
        internal static string STR_S5_3_16 {
            get {
                return ResourceManager.GetString("STR_S5_3_16", resourceCulture);
            }
        }
        
        internal static string STR_S5_3_17 {
            get {
                return ResourceManager.GetString("STR_S5_3_17", resourceCulture);
            }
        }
        
        internal static string STR_S5_3_18 {
            get {
                return ResourceManager.GetString("STR_S5_3_18", resourceCulture);
            }
        }
        
        internal static string STR_S5_3_19 {
            get {
                return ResourceManager.GetString("STR_S5_3_19", resourceCulture);
            }
        }
        
        internal static string STR_S5_3_2 {
            get {
                return ResourceManager.GetString("STR_S5_3_2", resourceCulture);
            }
        }
        
        internal static string STR_S5_3_20 {
            get {
                return ResourceManager.GetString("STR_S5_3_20", resourceCulture);
            }
        }
        
        internal static string STR_S5_3_21 {
            get {
                return ResourceManager.GetString("STR_S5_3_21", resourceCulture);
            }
        }
        
        internal static string STR_S5_3_22 {
            get {
                return ResourceManager.GetString("STR_S5_3_22", resourceCulture);
            }
        }
        
        internal static string STR_S5_3_23 {
            get {
                return ResourceManager.GetString("STR_S5_3_23", resourceCulture);
            }
        }
        
        internal static string STR_S5_3_24 {
            get {
                return ResourceManager.GetString("STR_S5_3_24", resourceCulture);
            }
        }
        
        internal static string STR_S5_3_3 {
            get {
                return ResourceManager.GetString("STR_S5_3_3", resourceCulture);
            }
        }
        
        internal static string STR_S5_3_4 {
            get {
                return ResourceManager.GetString("STR_S5_3_4", resourceCulture);
            }
        }
        
        internal static string STR_S5_3_5 {
            get {
                return ResourceManager.GetString("STR_S5_3_5", resourceCulture);
            }
        }
        
        internal static string STR_S5_3_6 {
            get {
                return ResourceManager.GetString("STR_S5_3_6", resourceCulture);
            }
        }
        
        internal static string STR_S5_3_7 {
            get {
                return ResourceManager.GetString("STR_S5_3_7", resourceCulture);
            }
        }
        
        internal static string STR_S5_3_8 {
            get {
                return ResourceManager.GetString("STR_S5_3_8", resourceCulture);
            }
        }
        
        internal static string STR_S5_3_9 {
            get {
                return ResourceManager.GetString("STR_S5_3_9", resourceCulture);
            }
        }
        
        internal static string STR_S5_4_1 {
            get {
                return ResourceManager.GetString("STR_S5_4_1", resourceCulture);
            }
        }
        
        internal static string STR_S5_4_2 {
            get {
                return ResourceManager.GetString("STR_S5_4_2", resourceCulture);
            }
        }
        
        internal static string STR_S5_4_3 {
            get {
                return ResourceManager.GetString("STR_S5_4_3", resourceCulture);
            }
        }
        
        internal static string STR_S5_4_4 {
            get {
                return ResourceManager.GetString("STR_S5_4_4", resourceCulture);
            }
        }
        
        internal static string STR_S6_1_0 {
            get {
                return ResourceManager.GetString("STR_S6_1_0", resourceCulture);
            }
        }
        
        internal static string STR_S6_1_01 {
            get {
                return ResourceManager.GetString("STR_S6_1_01", resourceCulture);
            }
        }
        
        internal static string STR_S6_1_02 {
            get {
                return ResourceManager.GetString("STR_S6_1_02", resourceCulture);
            }
        }
        
        internal static string STR_S6_1_03 {
            get {
                return ResourceManager.GetString("STR_S6_1_03", resourceCulture);
            }
        }
        
        internal static string STR_S6_1_1 {
            get {
                return ResourceManager.GetString("STR_S6_1_1", resourceCulture);
            }
        }
        
        internal static string STR_S6_1_10 {
            get {
                return ResourceManager.GetString("STR_S6_1_10", resourceCulture);
            }
        }
        
        internal static string STR_S6_1_11 {
            get {
                return ResourceManager.GetString("STR_S6_1_11", resourceCulture);
            }
        }
        
        internal static string STR_S6_1_2 {
            get {
                return ResourceManager.GetString("STR_S6_1_2", resourceCulture);
            }
        }
        
        internal static string STR_S6_1_3 {
            get {
                return ResourceManager.GetString("STR_S6_1_3", resourceCulture);
            }
        }
        
        internal static string STR_S6_1_4 {
            get {
                return ResourceManager.GetString("STR_S6_1_4", resourceCulture);
            }
        }
        
        internal static string STR_S6_1_5 {
            get {
                return ResourceManager.GetString("STR_S6_1_5", resourceCulture);
            }
        }
        
        internal static string STR_S6_1_6 {
            get {
                return ResourceManager.GetString("STR_S6_1_6", resourceCulture);
            }
        }
        
        internal static string STR_S6_1_7 {
            get {
                return ResourceManager.GetString("STR_S6_1_7", resourceCulture);
            }
        }
        
        internal static string STR_S6_1_8 {
            get {
                return ResourceManager.GetString("STR_S6_1_8", resourceCulture);
            }
        }
        
        internal static string STR_S6_1_9 {
            get {
                return ResourceManager.GetString("STR_S6_1_9", resourceCulture);
            }
        }
        
        internal static string STR_S6_10_0 {
            get {
                return ResourceManager.GetString("STR_S6_10_0", resourceCulture);
            }
        }
        
        internal static string STR_S6_10_01 {
            get {
                return ResourceManager.GetString("STR_S6_10_01", resourceCulture);
            }
        }
        
        internal static string STR_S6_10_02 {
            get {
                return ResourceManager.GetString("STR_S6_10_02", resourceCulture);
            }
        }
        
        internal static string STR_S6_10_03 {
            get {
                return ResourceManager.GetString("STR_S6_10_03", resourceCulture);
            }
        }
        
        internal static string STR_S6_10_04 {
            get {
                return ResourceManager.GetString("STR_S6_10_04", resourceCulture);
            }
        }
        
        internal static string STR_S6_10_05 {
            get {
                return ResourceManager.GetString("STR_S6_10_05", resourceCulture);
            }
        }
        
        internal static string STR_S6_10_1 {
            get {
                return ResourceManager.GetString("STR_S6_10_1", resourceCulture);
            }
        }
        
        internal static string STR_S6_10_10 {
            get {
                return ResourceManager.GetString("STR_S6_10_10", resourceCulture);
            }
        }
        
        internal static string STR_S6_10_11 {
            get {
                return ResourceManager.GetString("STR_S6_10_11", resourceCulture);
            }
        }
        
        internal static string STR_S6_10_12 {
            get {
                return ResourceManager.GetString("STR_S6_10_12", resourceCulture);
            }
        }
        
        internal static string STR_S6_10_13 {
            get {
                return ResourceManager.GetString("STR_S6_10_13", resourceCulture);
            }
        }
        
        internal static string STR_S6_10_14 {
            get {
                return ResourceManager.GetString("STR_S6_10_14", resourceCulture);
            }
        }
        
        internal static string STR_S6_10_15 {
            get {
                return ResourceManager.GetString("STR_S6_10_15", resourceCulture);
            }
        }
        
        internal static string STR_S6_10_2 {
            get {
                return ResourceManager.GetString("STR_S6_10_2", resourceCulture);
            }
        }
        
        internal static string STR_S6_10_3 {
            get {
                return ResourceManager.GetString("STR_S6_10_3", resourceCulture);
            }
        }
        
        internal static string STR_S6_10_4 {
            get {
                return ResourceManager.GetString("STR_S6_10_4", resourceCulture);
            }
        }
        
        internal static string STR_S6_10_5 {
            get {
                return ResourceManager.GetString("STR_S6_10_5", resourceCulture);
            }
        }
        
        internal static string STR_S6_10_6 {
            get {
                return ResourceManager.GetString("STR_S6_10_6", resourceCulture);
            }
        }
        
        internal static string STR_S6_10_7 {
            get {
                return ResourceManager.GetString("STR_S6_10_7", resourceCulture);
            }
        }
        
        internal static string STR_S6_10_8 {
            get {
                return ResourceManager.GetString("STR_S6_10_8", resourceCulture);
            }
        }
        
        internal static string STR_S6_10_9 {
            get {
                return ResourceManager.GetString("STR_S6_10_9", resourceCulture);
            }
        }
        
        internal static string STR_S6_11_1 {
            get {
                return ResourceManager.GetString("STR_S6_11_1", resourceCulture);
            }
        }
        
        internal static string STR_S6_11_10 {
            get {
                return ResourceManager.GetString("STR_S6_11_10", resourceCulture);
            }
        }
        
        internal static string STR_S6_11_11 {
            get {
                return ResourceManager.GetString("STR_S6_11_11", resourceCulture);
            }
        }
        
        internal static string STR_S6_11_12 {
            get {
                return ResourceManager.GetString("STR_S6_11_12", resourceCulture);
            }
        }
        
        internal static string STR_S6_11_13 {
            get {
                return ResourceManager.GetString("STR_S6_11_13", resourceCulture);
            }
        }
        
        internal static string STR_S6_11_14 {
            get {
                return ResourceManager.GetString("STR_S6_11_14", resourceCulture);
            }
        }
        
        internal static string STR_S6_11_15 {
            get {
                return ResourceManager.GetString("STR_S6_11_15", resourceCulture);
            }
        }
        
        internal static string STR_S6_11_16 {
            get {
                return ResourceManager.GetString("STR_S6_11_16", resourceCulture);
            }
        }
        
        internal static string STR_S6_11_17 {
            get {
                return ResourceManager.GetString("STR_S6_11_17", resourceCulture);
            }
        }
        
        internal static string STR_S6_11_18 {
            get {
                return ResourceManager.GetString("STR_S6_11_18", resourceCulture);
            }
        }
        
        internal static string STR_S6_11_19 {
            get {
                return ResourceManager.GetString("STR_S6_11_19", resourceCulture);
            }
        }
        
        internal static string STR_S6_11_2 {
            get {
                return ResourceManager.GetString("STR_S6_11_2", resourceCulture);
            }
        }
        
        internal static string STR_S6_11_3 {
            get {
                return ResourceManager.GetString("STR_S6_11_3", resourceCulture);
            }
        }
        
        internal static string STR_S6_11_4 {
            get {
                return ResourceManager.GetString("STR_S6_11_4", resourceCulture);
            }
        }
        
        internal static string STR_S6_11_5 {
            get {
                return ResourceManager.GetString("STR_S6_11_5", resourceCulture);
            }
        }
        
        internal static string STR_S6_11_6 {
            get {
                return ResourceManager.GetString("STR_S6_11_6", resourceCulture);
            }
        }
        
        internal static string STR_S6_11_7 {
            get {
                return ResourceManager.GetString("STR_S6_11_7", resourceCulture);
            }
        }
        
        internal static string STR_S6_11_8 {
            get {
                return ResourceManager.GetString("STR_S6_11_8", resourceCulture);
            }
        }
        
        internal static string STR_S6_11_9 {
            get {
                return ResourceManager.GetString("STR_S6_11_9", resourceCulture);
            }
        }
        
        internal static string STR_S6_11_DELETE_CONFIRM {
            get {
                return ResourceManager.GetString("STR_S6_11_DELETE_CONFIRM", resourceCulture);
            }
        }
        
        internal static string STR_S6_11_DELETE_TITLE {
            get {
                return ResourceManager.GetString("STR_S6_11_DELETE_TITLE", resourceCulture);
            }
        }
        
        internal static string STR_S6_12_1 {
            get {
                return ResourceManager.GetString("STR_S6_12_1", resourceCulture);
            }
        }
        
        internal static string STR_S6_12_10 {
            get {
                return ResourceManager.GetString("STR_S6_12_10", resourceCulture);
            }
        }
        
        internal static string STR_S6_12_11 {
            get {
                return ResourceManager.GetString("STR_S6_12_11", resourceCulture);
            }
        }
        
        internal static string STR_S6_12_12 {
            get {
                return ResourceManager.GetString("STR_S6_12_12", resourceCulture);
            }
        }
        
        internal static string STR_S6_12_13 {
            get {
                return ResourceManager.GetString("STR_S6_12_13", resourceCulture);
            }
        }
        
        internal static string STR_S6_12_14 {
            get {
                return ResourceManager.GetString("STR_S6_12_14", resourceCulture);
            }
        }
        
        internal static string STR_S6_12_15 {
            get {
                return ResourceManager.GetString("STR_S6_12_15", resourceCulture);
            }
        }
        
        internal static string STR_S6_12_16 {
            get {
                return ResourceManager.GetString("STR_S6_12_16", resourceCulture);
            }
        }
        
        internal static string STR_S6_12_17 {
            get {
                return ResourceManager.GetString("STR_S6_12_17", resourceCulture);
            }
        }
        
        internal static string STR_S6_12_18 {
            get {
                return ResourceManager.GetString("STR_S6_12_18", resourceCulture);
            }
        }
        
        internal static string STR_S6_12_19 {
            get {
                return ResourceManager.GetString("STR_S6_12_19", resourceCulture);
            }
        }
        
        internal static string STR_S6_12_2 {
            get {
                return ResourceManager.GetString("STR_S6_12_2", resourceCulture);
            }
        }
        
        internal static string STR_S6_12_20 {
            get {
                return ResourceManager.GetString("STR_S6_12_20", resourceCulture);
            }
        }
        
        internal static string STR_S6_12_21 {
            get {
                return ResourceManager.GetString("STR_S6_12_21", resourceCulture);
            }
        }
        
        internal static string STR_S6_12_22 {
            get {
                return ResourceManager.GetString("STR_S6_12_22", resourceCulture);
            }
        }
        
        internal static string STR_S6_12_3 {
            get {
                return ResourceManager.GetString("STR_S6_12_3", resourceCulture);
            }
        }
        
        internal static string STR_S6_12_4 {
            get {
                return ResourceManager.GetString("STR_S6_12_4", resourceCulture);
            }
        }
        
        internal static string STR_S6_12_5 {
            get {
                return ResourceManager.GetString("STR_S6_12_5", resourceCulture);
            }
        }
        
        internal static string STR_S6_12_6 {
            get {
                return ResourceManager.GetString("STR_S6_12_6", resourceCulture);
            }
        }
        
        internal static string STR_S6_12_7 {
            get {
                return ResourceManager.GetString("STR_S6_12_7", resourceCulture);
            }
        }
        
        internal static string STR_S6_12_MBODY1 {
            get {
                return ResourceManager.GetString("STR_S6_12_MBODY1", resourceCulture);
            }
        }
        
        internal static string STR_S6_12_MBODY2 {
            get {
                return ResourceManager.GetString("STR_S6_12_MBODY2", resourceCulture);
            }
        }
        
        internal static string STR_S6_12_MBODY3 {
            get {
                return ResourceManager.GetString("STR_S6_12_MBODY3", resourceCulture);
            }
        }
        
        internal static string STR_S6_12_MBODY4 {
            get {
                return ResourceManager.GetString("STR_S6_12_MBODY4", resourceCulture);
            }
        }
        
        internal static string STR_S6_12_MBODY5 {
            get {
                return ResourceManager.GetString("STR_S6_12_MBODY5", resourceCulture);
            }
        }
        
        internal static string STR_S6_12_SUB {
            get {
                return ResourceManager.GetString("STR_S6_12_SUB", resourceCulture);
            }
        }
        
        internal static string STR_S6_2_1 {
            get {
                return ResourceManager.GetString("STR_S6_2_1", resourceCulture);
            }
        }
        
        internal static string STR_S6_2_2 {
            get {
                return ResourceManager.GetString("STR_S6_2_2", resourceCulture);
            }
        }
        
        internal static string STR_S6_2_3 {
            get {
                return ResourceManager.GetString("STR_S6_2_3", resourceCulture);
            }
        }
    }
}
