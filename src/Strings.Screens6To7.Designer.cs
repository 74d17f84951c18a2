namespace _050Plus {
    internal partial class Strings {
        
        internal static string STR_S6_2_4 {
            get {
                return ResourceManager.GetString("STR_S6_2_4", resourceCulture);
            }
        }
        
        internal static string STR_S6_2_5 {
            get {
                return ResourceManager.GetString("STR_S6_2_5", resourceCulture);
            }
        }
        
        internal static string STR_S6_2_6 {
            get {
                return ResourceManager.GetString("STR_S6_2_6", resourceCulture);
            }
        }
        
        internal static string STR_S6_2_7 {
            get {
                return ResourceManager.GetString("STR_S6_2_7", resourceCulture);
            }
        }
        
        internal static string STR_S6_2_8 {
            get {
                return ResourceManager.GetString("STR_S6_2_8", resourceCulture);
            }
        }
        
        internal static string STR_S6_3_1 {
            get {
                return ResourceManager.GetString("STR_S6_3_1", resourceCulture);
            }
        }
        
        internal static string STR_S6_3_10 {
            get {
                return ResourceManager.GetString("STR_S6_3_10", resourceCulture);
            }
        }
        
        internal static string STR_S6_3_11 {
            get {
                return ResourceManager.GetString("STR_S6_3_11", resourceCulture);
            }
        }
        
        internal static string STR_S6_3_12 {
            get {
                return ResourceManager.GetString("STR_S6_3_12", resourceCulture);
            }
        }
        
        internal static string STR_S6_3_13 {
            get {
                return ResourceManager.GetString("STR_S6_3_13", resourceCulture);
            }
        }
        
        internal static string STR_S6_3_14 {
            get {
                return ResourceManager.GetString("STR_S6_3_14", resourceCulture);
            }
        }
        
        internal static string STR_S6_3_15 {
            get {
                return ResourceManager.GetString("STR_S6_3_15", resourceCulture);
            }
        }
        
        internal static string STR_S6_3_16 {
            get {
                return ResourceManager.GetString("STR_S6_3_16", resourceCulture);
            }
        }
        
        internal static string STR_S6_3_17 {
            get {
                return ResourceManager.GetString("STR_S6_3_17", resourceCulture);
            }
        }
        
        internal static string STR_S6_3_18 {
            get {
                return ResourceManager.GetString("STR_S6_3_18", resourceCulture);
            }
        }
        
        internal static string STR_S6_3_19 {
            get {
                return ResourceManager.GetString("STR_S6_3_19", resourceCulture);
            }
        }
        
        internal static string STR_S6_3_2 {
            get {
                return ResourceManager.GetString("STR_S6_3_2", resourceCulture);
            }
        }
        
        internal static string STR_S6_3_20 {
            get {
                return ResourceManager.GetString("STR_S6_3_20", resourceCulture);
            }
        }
        
        internal static string STR_S6_3_21 {
            get {
                return ResourceManager.GetString("STR_S6_3_21", resourceCulture);
            }
        }
        
        internal static string STR_S6_3_22 {
            get {
                return ResourceManager.GetString("STR_S6_3_22", resourceCulture);
            }
        }
        
        internal static string STR_S6_3_23 {
            get {
                return ResourceManager.GetString("STR_S6_3_23", resourceCulture);
            }
        }
        
        internal static string STR_S6_3_24 {
            get {
                return ResourceManager.GetString("STR_S6_3_24", resourceCulture);
            }
        }
        
        internal static string STR_S6_3_3 {
            get {
                return ResourceManager.GetString("STR_S6_3_3", resourceCulture);
            }
        }
        
        internal static string STR_S6_3_4 {
            get {
                return ResourceManager.GetString("STR_S6_3_4", resourceCulture);
            }
        }
        
        internal static string STR_S6_3_5 {
            get {
                return ResourceManager.GetString("STR_S6_3_5", resourceCulture);
            }
        }
        
        internal static string STR_S6_3_6 {
            get {
                return ResourceManager.GetString("STR_S6_3_6", resourceCulture);
            }
        }
        
        internal static string STR_S6_3_7 {
            get {
                return ResourceManager.GetString("STR_S6_3_7", resourceCulture);
            }
        }
        
        internal static string STR_S6_3_8 {
            get {
                return ResourceManager.GetString("STR_S6_3_8", resourceCulture);
            }
        }
        
        internal static string STR_S6_3_9 {
            get {
                return ResourceManager.GetString("STR_S6_3_9", resourceCulture);
            }
        }
        
        internal static string STR_S6_4_1 {
            get {
                return ResourceManager.GetString("STR_S6_4_1", resourceCulture);
            }
        }
        
        internal static string STR_S6_4_2 {
            get {
                return ResourceManager.GetString("STR_S6_4_2", resourceCulture);
            }
        }
        
        internal static string STR_S6_4_3 {
            get {
                return ResourceManager.GetString("STR_S6_4_3", resourceCulture);
            }
        }
        
        internal static string STR_S6_4_4 {
            get {
                return ResourceManager.GetString("STR_S6_4_4", resourceCulture);
            }
        }
        
        internal static string STR_S6_4A_1 {
            get {
                return ResourceManager.GetString("STR_S6_4A_1", resourceCulture);
            }
        }
        
        internal static string STR_S6_4A_2 {
            get {
                return ResourceManager.GetString("STR_S6_4A_2", resourceCulture);
            }
        }
        
        internal static string STR_S6_4A_3 {
            get {
                return ResourceManager.GetString("STR_S6_4A_3", resourceCulture);
            }
        }
        
        internal static string STR_S6_4B_1 {
            get {
                return ResourceManager.GetString("STR_S6_4B_1", resourceCulture);
            }
        }
        
        internal static string STR_S6_4B_2 {
            get {
                return ResourceManager.GetString("STR_S6_4B_2", resourceCulture);
            }
        }
        
        internal static string STR_S6_4C_1 {
            get {
                return ResourceManager.GetString("STR_S6_4C_1", resourceCulture);
            }
        }
        
        internal static string STR_S6_4C_2 {
            get {
                return ResourceManager.GetString("STR_S6_4C_2", resourceCulture);
            }
        }
        
        internal static string STR_S6_4C_3 {
            get {
                return ResourceManager.GetString("STR_S6_4C_3", resourceCulture);
            }
        }
        
        internal static string STR_S6_5_1 {
            get {
                return ResourceManager.GetString("STR_S6_5_1", resourceCulture);
            }
        }
        
        internal static string STR_S6_5_2 {
            get {
                return ResourceManager.GetString("STR_S6_5_2", resourceCulture);
            }
        }
        
        internal static string STR_S6_5_3 {
            get {
                return ResourceManager.GetString("STR_S6_5_3", resourceCulture);
            }
        }
        
        internal static string STR_S6_5_4 {
            get {
                return ResourceManager.GetString("STR_S6_5_4", resourceCulture);
            }
        }
        
        internal static string STR_S6_6_1 {
            get {
                return ResourceManager.GetString("STR_S6_6_1", resourceCulture);
            }
        }
        
        internal static string STR_S6_6_2 {
            get {
                return ResourceManager.GetString("STR_S6_6_2", resourceCulture);
            }
        }
        
        internal static string STR_S6_8_1 {
            get {
                return ResourceManager.GetString("STR_S6_8_1", resourceCulture);
            }
        }
        
        internal static string STR_S6_8_2 {
            get {
                return ResourceManager.GetString("STR_S6_8_2", resourceCulture);
            }
        }
        
        internal static string STR_S6_9_1 {
            get {
                return ResourceManager.GetString("STR_S6_9_1", resourceCulture);
            }
        }
        
        internal static string STR_S6_9_10 {
            get {
                return ResourceManager.GetString("STR_S6_9_10", resourceCulture);
            }
        }
        
        internal static string STR_S6_9_11 {
            get {
                return ResourceManager.GetString("STR_S6_9_11", resourceCulture);
            }
        }
        
        internal static string STR_S6_9_12 {
            get {
                return ResourceManager.GetString("STR_S6_9_12", resourceCulture);
            }
        }
        
        internal static string STR_S6_9_13 {
            get {
                return ResourceManager.GetString("STR_S6_9_13", resourceCulture);
            }
        }
        
        internal static string STR_S6_9_14 {
            get {
                return ResourceManager.GetString("STR_S6_9_14", resourceCulture);
            }
        }
        
        internal static string STR_S6_9_15 {
            get {
                return ResourceManager.GetString("STR_S6_9_15", resourceCulture);
            }
        }
        
        internal static string STR_S6_9_16 {
            get {
                return ResourceManager.GetString("STR_S6_9_16", resourceCulture);
            }
        }
        
        internal static string STR_S6_9_17 {
            get {
                return ResourceManager.GetString("STR_S6_9_17", resourceCulture);
            }
        }
        
        internal static string STR_S6_9_18 {
            get {
                return ResourceManager.GetString("STR_S6_9_18", resourceCulture);
            }
        }
        
        internal static string STR_S6_9_19 {
            get {
                return ResourceManager.GetString("STR_S6_9_19", resourceCulture);
            }
        }
        
        internal static string STR_S6_9_2 {
            get {
                return ResourceManager.GetString("STR_S6_9_2", resourceCulture);
            }
        }
        
        internal static string STR_S6_9_20 {
            get {
                return ResourceManager.GetString("STR_S6_9_20", resourceCulture);
            }
        }
        
        internal static string STR_S6_9_21 {
            get {
                return ResourceManager.GetString("STR_S6_9_21", resourceCulture);
            }
        }
        
        internal static string STR_S6_9_22 {
            get {
                return ResourceManager.GetString("STR_S6_9_22", resourceCulture);
            }
        }
        
        internal static string STR_S6_9_23 {
            get {
                return ResourceManager.GetString("STR_S6_9_23", resourceCulture);
            }
        }
        
        internal static string STR_S6_9_25 {
            get {
                return ResourceManager.GetString("STR_S6_9_25", resourceCulture);
            }
        }
        
        internal static string STR_S6_9_26 {
            get {
                return ResourceManager.GetString("STR_S6_9_26", resourceCulture);
            }
        }
        
        internal static string STR_S6_9_3 {
            get {
                return ResourceManager.GetString("STR_S6_9_3", resourceCulture);
            }
        }
        
        internal static string STR_S6_9_4 {
            get {
                return ResourceManager.GetString("STR_S6_9_4", resourceCulture);
            }
        }
        
        internal static string STR_S6_9_5 {
            get {
                return ResourceManager.GetString("STR_S6_9_5", resourceCulture);
            }
        }
        
        internal static string STR_S6_9_6 {
            get {
                return ResourceManager.GetString("STR_S6_9_6", resourceCulture);
            }
        }
        
        internal static string STR_S6_9_7 {
            get {
                return ResourceManager.GetString("STR_S6_9_7", resourceCulture);
            }
        }
        
        internal static string STR_S6_9_8 {
            get {
                return ResourceManager.GetString("STR_S6_9_8", resourceCulture);
            }
        }
        
        internal static string STR_S6_9_9 {
            get {
                return ResourceManager.GetString("STR_S6_9_9", resourceCulture);
            }
        }
        
        internal static string STR_S7_10A_1 {
            get {
                return ResourceManager.GetString("STR_S7_10A_1", resourceCulture);
            }
        }
        
        internal static string STR_S7_10A_10 {
            get {
                return ResourceManager.GetString("STR_S7_10A_10", resourceCulture);
            }
        }
        
        internal static string STR_S7_10A_11 {
            get {
                return ResourceManager.GetString("STR_S7_10A_11", resourceCulture);
            }
        }
        
        internal static string STR_S7_10A_12 {
            get {
                return ResourceManager.GetString("STR_S7_10A_12", resourceCulture);
            }
        }
        
        internal static string STR_S7_10A_13 {
            get {
                return ResourceManager.GetString("STR_S7_10A_13", resourceCulture);
            }
        }
        
        internal static string STR_S7_10A_14 {
            get {
                return ResourceManager.GetString("STR_S7_10A_14", resourceCulture);
            }
        }
        
        internal static string STR_S7_10A_15 {
            get {
                return ResourceManager.GetString("STR_S7_10A_15", resourceCulture);
            }
        }
        
        internal static string STR_S7_10A_16 {
            get {
                return ResourceManager.GetString("STR_S7_10A_16", resourceCulture);
            }
        }
        
        internal static string STR_S7_10A_17 {
            get {
                return ResourceManager.GetString("STR_S7_10A_17", resourceCulture);
            }
        }
        
        internal static string STR_S7_10A_18 {
            get {
                return ResourceManager.GetString("STR_S7_10A_18", resourceCulture);
            }
        }
        
        internal static string STR_S7_10A_19 {
            get {
                return ResourceManager.GetString("STR_S7_10A_19", resourceCulture);
            }
        }
        
        internal static string STR_S7_10A_2 {
            get {
                return ResourceManager.GetString("STR_S7_10A_2", resourceCulture);
            }
        }
        
        internal static string STR_S7_10A_20 {
            get {
                return ResourceManager.GetString("STR_S7_10A_20", resourceCulture);
            }
        }
        
        internal static string STR_S7_10A_21 {
            get {
                return ResourceManager.GetString("STR_S7_10A_21", resourceCulture);
            }
        }
        
        internal static string STR_S7_10A_22 {
            get {
                return ResourceManager.GetString("STR_S7_10A_22", resourceCulture);
            }
        }
        
        internal static string STR_S7_10A_23 {
            get {
                return ResourceManager.GetString("STR_S7_10A_23", resourceCulture);
            }
        }
        
        internal static string STR_S7_10A_3 {
            get {
                return ResourceManager.GetString("STR_S7_10A_3", resourceCulture);
            }
        }
        
        internal static string STR_S7_10A_4 {
            get {
                return ResourceManager.GetString("STR_S7_10A_4", resourceCulture);
            }
        }
        
        internal static string STR_S7_10A_5 {
            get {
                return ResourceManager.GetString("STR_S7_10A_5", resourceCulture);
            }
        }
        
        internal static string STR_S7_10A_6 {
            get {
                return ResourceManager.GetString("STR_S7_10A_6", resourceCulture);
            }
        }
        
        internal static string STR_S7_10A_7 {
            get {
                return ResourceManager.GetString("STR_S7_10A_7", resourceCulture);
            }
        }
        
        internal static string STR_S7_10A_8 {
            get {
                return ResourceManager.GetString("STR_S7_10A_8", resourceCulture);
            }
        }
        
        internal static string STR_S7_10A_9 {
            get {
                return ResourceManager.GetString("STR_S7_10A_9", resourceCulture);
            }
        }
        
        internal static string STR_S7_10B_1 {
            get {
                return ResourceManager.GetString("STR_S7_10B_1", resourceCulture);
            }
        }
        
        internal static string STR_S7_10B_10 {
            get {
                return ResourceManager.GetString("STR_S7_10B_10", resourceCulture);
            }
        }
        
        internal static string STR_S7_10B_11 {
            get {
                return ResourceManager.GetString("STR_S7_10B_11", resourceCulture);
            }
        }
        
        internal static string STR_S7_10B_12 {
            get {
                return ResourceManager.GetString("STR_S7_10B_12", resourceCulture);
            }
        }
        
        internal static string STR_S7_10B_13 {
            get {
                return ResourceManager.GetString("STR_S7_10B_13", resourceCulture);
            }
        }
        
        internal static string STR_S7_10B_14 {
            get {
                return ResourceManager.GetString("STR_S7_10B_14", resourceCulture);
            }
        }
        
        internal static string STR_S7_10B_15 {
            get {
                return ResourceManager.GetString("STR_S7_10B_15", resourceCulture);
            }
        }
        
        internal static string STR_S7_10B_16 {
            get {
                return ResourceManager.GetString("STR_S7_10B_16", resourceCulture);
            }
        }
        
        internal static string STR_S7_10B_17 {
            get {
                return ResourceManager.GetString("STR_S7_10B_17", resourceCulture);
            }
        }
        
        internal static string STR_S7_10B_18 {
            get {
                return ResourceManager.GetString("STR_S7_10B_18", resourceCulture);
            }
        }
        
        internal static string STR_S7_10B_19 {
            get {
                return ResourceManager.GetString("STR_S7_10B_19", resourceCulture);
            }
        }
        
        internal static string STR_S7_10B_2 {
            get {
                return ResourceManager.GetString("STR_S7_10B_2", resourceCulture);
            }
        }
        
        internal static string STR_S7_10B_20 {
            get {
                return ResourceManager.GetString("STR_S7_10B_20", resourceCulture);
            }
        }
        
        internal static string STR_S7_10B_3 {
            get {
                return ResourceManager.GetString("STR_S7_10B_3", resourceCulture);
            }
        }
        
        internal static string STR_S7_10B_4 {
            get {
                return ResourceManager.GetString("STR_S7_10B_4", resourceCulture);
            }
        }
        
        internal static string STR_S7_10B_5 {
            get {
                return ResourceManager.GetString("STR_S7_10B_5", resourceCulture);
            }
        }
        
        internal static string STR_S7_10B_6 {
            get {
                return ResourceManager.GetString("STR_S7_10B_6", resourceCulture);
            }
        }
        
        internal static string STR_S7_10B_7 {
            get {
                return ResourceManager.GetString("STR_S7_10B_7", resourceCulture);
            }
        }
        
        internal static string STR_S7_10B_8 {
            get {
                return ResourceManager.GetString("STR_S7_10B_8", resourceCulture);
            }
        }
        
        internal static string STR_S7_10B_9 {
            get {
                return ResourceManager.GetString("STR_S7_10B_9", resourceCulture);
            }
        }
        
        internal static string STR_S7_1A_0 {
            get {
                return ResourceManager.GetString("STR_S7_1A_0", resourceCulture);
            }
        }
        
        internal static string STR_S7_1A_01 {
            get {
                return ResourceManager.GetString("STR_S7_1A_01", resourceCulture);
            }
        }
        
        internal static string STR_S7_1A_02 {
            get {
                return ResourceManager.GetString("STR_S7_1A_02", resourceCulture);
            }
        }
        
        internal static string STR_S7_1A_03 {
            get {
                return ResourceManager.GetString("STR_S7_1A_03", resourceCulture);
            }
        }
        
        internal static string STR_S7_1A_1 {
            get {
                return ResourceManager.GetString("STR_S7_1A_1", resourceCulture);
            }
        }
        
        internal static string STR_S7_1A_10 {
            get {
                return ResourceManager.GetString("STR_S7_1A_10", resourceCulture);
            }
        }
        
        internal static string STR_S7_1A_2 {
            get {
                return ResourceManager.GetString("STR_S7_1A_2", resourceCulture);
            }
        }
        
        internal static string STR_S7_1A_3 {
            get {
                return ResourceManager.GetString("STR_S7_1A_3", resourceCulture);
            }
        }
        
        internal static string STR_S7_1A_4 {
            get {
                return ResourceManager.GetString("STR_S7_1A_4", resourceCulture);
            }
        }
        
        internal static string STR_S7_1A_5 {
            get {
                return ResourceManager.GetString("STR_S7_1A_5", resourceCulture);
            }
        }
        
        internal static string STR_S7_1A_6 {
            get {
                return ResourceManager.GetString("STR_S7_1A_6", resourceCulture);
            }
        }
        
        internal static string STR_S7_1A_7 {
            get {
                return ResourceManager.GetString("STR_S7_1A_7", resourceCulture);
            }
        }
        
        internal static string STR_S7_1A_8 {
            get {
                return ResourceManager.GetString("STR_S7_1A_8", resourceCulture);
            }
        }
        
        internal static string STR_S7_1A_9 {
            get {
                return ResourceManager.GetString("STR_S7_1A_9", resourceCulture);
            }
        }
        
        internal static string STR_S7_2 {
            get {
                return ResourceManager.GetString("STR_S7_2", resourceCulture);
            }
        }
        
        internal static string STR_S7_2_0 {
            get {
                return ResourceManager.GetString("STR_S7_2_0", resourceCulture);
            }
        }
        
        internal static string STR_S7_2_01 {
            get {
                return ResourceManager.GetString("STR_S7_2_01", resourceCulture);
            }
        }
        
        internal static string STR_S7_2_02 {
            get {
                return ResourceManager.GetString("STR_S7_2_02", resourceCulture);
            }
        }
        
        internal static string STR_S7_2_03 {
            get {
                return ResourceManager.GetString("STR_S7_2_03", resourceCulture);
            }
        }
        
        internal static string STR_S7_2_04 {
            get {
                return ResourceManager.GetString("STR_S7_2_04", resourceCulture);
            }
        }
        
        internal static string STR_S7_2_05 {
            get {
                return ResourceManager.GetString("STR_S7_2_05", resourceCulture);
            }
        }
        
        internal static string STR_S7_2_06 {
            get {
                return ResourceManager.GetString("STR_S7_2_06", resourceCulture);
            }
        }
        
        internal static string STR_S7_2_07 {
            get {
                return ResourceManager.GetString("STR_S7_2_07", resourceCulture);
            }
        }
        
        internal static string STR_S7_2_08 {
            get {
                return ResourceManager.GetString("STR_S7_2_08", resourceCulture);
            }
        }
        
        internal static string STR_S7_2_1 {
            get {
                return ResourceManager.GetString("STR_S7_2_1", resourceCulture);
            }
        }
        
        internal static string STR_S7_2_10 {
            get {
                return ResourceManager.GetString("STR_S7_2_10", resourceCulture);
            }
        }
        
        internal static string STR_S7_2_11 {
            get {
                return ResourceManager.GetString("STR_S7_2_11", resourceCulture);
            }
        }
        
        internal static string STR_S7_2_2 {
            get {
                return ResourceManager.GetString("STR_S7_2_2", resourceCulture);
            }
        }
        
        internal static string STR_S7_2_3 {
            get {
                return ResourceManager.GetString("STR_S7_2_3", resourceCulture);
            }
        }
        
        internal static string STR_S7_2_4 {
            get {
                return ResourceManager.GetString("STR_S7_2_4", resourceCulture);
            }
        }
        
        internal static string STR_S7_2_5 {
            get {
                return ResourceManager.GetString("STR_S7_2_5", resourceCulture);
            }
        }
        
        internal static string STR_S7_2_6 {
            get {
                return ResourceManager.GetString("STR_S7_2_6", resourceCulture);
            }
        }
        
        internal static string STR_S7_2_7 {
            get {
                return ResourceManager.GetString("STR_S7_2_7", resourceCulture);
            }
        }
        
        internal static string STR_S7_2_8 {
            get {
                return ResourceManager.GetString("STR_S7_2_8", resourceCulture);
            }
        }
        
        internal static string STR_S7_2_9 {
            get {
                return ResourceManager.GetString("STR_S7_2_9", resourceCulture);
            }
        }
        
        internal static string STR_S7_2A_1 {
            get {
                return ResourceManager.GetString("STR_S7_2A_1", resourceCulture);
            }
        }
        
        internal static string STR_S7_2A_2 {
            get {
                return ResourceManager.GetString("STR_S7_2A_2", resourceCulture);
            }
        }
        
        internal static string STR_S7_2A_3 {
            get {
                return ResourceManager.GetString("STR_S7_2A_3", resourceCulture);
            }
        }
        
        internal static string STR_S7_3 {
            get {
                return ResourceManager.GetString("STR_S7_3", resourceCulture);
            }
        }
        
        internal static string STR_S7_3_1 {
            get {
                return ResourceManager.GetString("STR_S7_3_1", resourceCulture);
            }
        }
        
        internal static string STR_S7_3_2 {
            get {
                return ResourceManager.GetString("STR_S7_3_2", resourceCulture);
            }
        }
        
        internal static string STR_S7_3_3 {
            get {
                return ResourceManager.GetString("STR_S7_3_3", resourceCulture);
            }
        }
        
        internal static string STR_S7_3_4 {
            get {
                return ResourceManager.GetString("STR_S7_3_4", resourceCulture);
            }
        }
        
        internal static string STR_S7_3_5 {
            get {
                return ResourceManager.GetString("STR_S7_3_5", resourceCulture);
            }
        }
        
        internal static string STR_S7_3_6 {
            get {
                return ResourceManager.GetString("STR_S7_3_6", resourceCulture);
            }
        }
        
        internal static string STR_S7_3_6_Free_Answer_PlaceHolder {
            get {
                return ResourceManager.GetString("STR_S7_3_6_Free_Answer_PlaceHolder", resourceCulture);
            }
        }
        
        internal static string STR_S7_3_7 {
            get {
                return ResourceManager.GetString("STR_S7_3_7", resourceCulture);
            }
        }
        
        internal static string STR_S7_3_8 {
            get {
                return ResourceManager.GetString("STR_S7_3_8", resourceCulture);
            }
        }
        
        internal static string STR_S7_4 {
            get {
                return ResourceManager.GetString("STR_S7_4", resourceCulture);
            }
        }
        
        internal static string STR_S7_4A_1 {
            get {
                return ResourceManager.GetString("STR_S7_4A_1", resourceCulture);
            }
        }
        
        internal static string STR_S7_4A_2 {
            get {
                return ResourceManager.GetString("STR_S7_4A_2", resourceCulture);
            }
        }
        
        internal static string STR_S7_4A_3 {
            get {
                return ResourceManager.GetString("STR_S7_4A_3", resourceCulture);
            }
        }
        
        internal static string STR_S7_4A_4 {
            get {
                return ResourceManager.GetString("STR_S7_4A_4", resourceCulture);
            }
        }
        
        internal static string STR_S7_4A_5 {
            get {
                return ResourceManager.GetString("STR_S7_4A_5", resourceCulture);
            }
        }
        
        internal static string STR_S7_4A_6 {
            get {
                return ResourceManager.GetString("STR_S7_4A_6", resourceCulture);
            }
        }
        
        internal static string STR_S7_4A_7 {
            get {
                return ResourceManager.GetString("STR_S7_4A_7", resourceCulture);
            }
        }
        
        internal static string STR_S7_4B_1 {
            get {
                return ResourceManager.GetString("STR_S7_4B_1", resourceCulture);
            }
        }
        
        internal static string STR_S7_4B_2 {
            get {
                return ResourceManager.GetString("STR_S7_4B_2", resourceCulture);
            }
        }
        
        internal static string STR_S7_4B_3 {
            get {
                return ResourceManager.GetString("STR_S7_4B_3", resourceCulture);
            }
        }
        
        internal static string STR_S7_4B_4 {
            get {
                return ResourceManager.GetString("STR_S7_4B_4", resourceCulture);
            }
        }
        
        internal static string STR_S7_4B_5 {
            get {
                return ResourceManager.GetString("STR_S7_4B_5", resourceCulture);
            }
        }
        
        internal static string STR_S7_4C_1 {
            get {
                return ResourceManager.GetString("STR_S7_4C_1", resourceCulture);
            }
        }
        
        internal static string STR_S7_4C_2 {
            get {
                return ResourceManager.GetString("STR_S7_4C_2", resourceCulture);
            }
        }
        
        internal static string STR_S7_4C_3 {
            get {
                return ResourceManager.GetString("STR_S7_4C_3", resourceCulture);
            }
        }
        
        internal static string STR_S7_4C_4 {
            get {
                return ResourceManager.GetString("STR_S7_4C_4", resourceCulture);
            }
        }
        
        internal static string STR_S7_4C_5 {
            get {
                return ResourceManager.GetString("STR_S7_4C_5", resourceCulture);
            }
        }
        
        internal static string STR_S7_4C_6 {
            get {
                return ResourceManager.GetString("STR_S7_4C_6", resourceCulture);
            }
        }
        
        internal static string STR_S7_5_1 {
            get {
                return ResourceManager.GetString("STR_S7_5_1", resourceCulture);
            }
        }
        
        internal static string STR_S7_5_2 {
            get {
                return ResourceManager.GetString("STR_S7_5_2", resourceCulture);
            }
        }
        
        internal static string STR_S7_5_3 {
            get {
                return ResourceManager.GetString("STR_S7_5_3", resourceCulture);
            }
        }
        
        internal static string STR_S7_5_4 {
            get {
                return ResourceManager.GetString("STR_S7_5_4", resourceCulture);
            }
        }
        
        internal static string STR_S7_5_5 {
            get {
                return ResourceManager.GetString("STR_S7_5_5", resourceCulture);
            }
        }
        
        internal static string STR_S7_6_1 {
            get {
                return ResourceManager.GetString("STR_S7_6_1", resourceCulture);
            }
        }
        
        internal static string STR_S7_6_10 {
            get {
                return ResourceManager.GetString("STR_S7_6_10", resourceCulture);
            }
        }
        
        internal static string STR_S7_6_11 {
            get {
                return ResourceManager.GetString("STR_S7_6_11", resourceCulture);
            }
        }
        
        internal static string STR_S7_6_12 {
            get {
                return ResourceManager.GetString("STR_S7_6_12", resourceCulture);
            }
        }
        
        internal static string STR_S7_6_13 {
            get {
                return ResourceManager.GetString("STR_S7_6_13", resourceCulture);
            }
        }
        
        internal static string STR_S7_6_14 {
            get {
                return ResourceManager.GetString("STR_S7_6_14", resourceCulture);
            }
        }
        
        internal static string STR_S7_6_15 {
            get {
                return ResourceManager.GetString("STR_S7_6_15", resourceCulture);
            }
        }
        
        internal static string STR_S7_6_16 {
            get {
                return ResourceManager.GetString("STR_S7_6_16", resourceCulture);
            }
        }
        
        internal static string STR_S7_6_17 {
            get {
                return ResourceManager.GetString("STR_S7_6_17", resourceCulture);
            }
        }
        
        internal static string STR_S7_6_18 {
            get {
                return ResourceManager.GetString("STR_S7_6_18", resourceCulture);
            }
        }
        
        internal static string STR_S7_6_19 {
            get {
                return ResourceManager.GetString("STR_S7_6_19", resourceCulture);
            }
        }
        
        internal static string STR_S7_6_2 {
            get {
                return ResourceManager.GetString("STR_S7_6_2", resourceCulture);
            }
        }
        
        internal static string STR_S7_6_20 {
            get {
                return ResourceManager.GetString("STR_S7_6_20", resourceCulture);
            }
        }
        
        internal static string STR_S7_6_21 {
            get {
                return ResourceManager.GetString("STR_S7_6_21", resourceCulture);
            }
        }
        
        internal static string STR_S7_6_22 {
            get {
                return ResourceManager.GetString("STR_S7_6_22", resourceCulture);
            }
        }
        
        internal static string STR_S7_6_23 {
            get {
                return ResourceManager.GetString("STR_S7_6_23", resourceCulture);
            }
        }
        
        internal static string STR_S7_6_24 {
            get {
                return ResourceManager.GetString("STR_S7_6_24", resourceCulture);
            }
        }
        
        internal static string STR_S7_6_25 {
            get {
                return ResourceManager.GetString("STR_S7_6_25", resourceCulture);
            }
        }
        
        internal static string STR_S7_6_26 {
            get {
                return ResourceManager.GetString("STR_S7_6_26", resourceCulture);
            }
        }
        
        internal static string STR_S7_6_27 {
            get {
                return ResourceManager.GetString("STR_S7_6_27", resourceCulture);
            }
        }
        
        internal static string STR_S7_6_28 {
            get {
                return ResourceManager.GetString("STR_S7_6_28", resourceCulture);
            }
        }
        
        internal static string STR_S7_6_29 {
            get {
                return ResourceManager.GetString("STR_S7_6_29", resourceCulture);
            }
        }
        
        internal static string STR_S7_6_3 {
            get {
                return ResourceManager.GetString("STR_S7_6_3", resourceCulture);
            }
        }
        
        internal static string STR_S7_6_30 {
            get {
                return ResourceManager.GetString("STR_S7_6_30", resourceCulture);
            }
        }
        
        internal static string STR_S7_6_31 {
            get {
                return ResourceManager.GetString("STR_S7_6_31", resourceCulture);
            }
        }
        
        internal static string STR_S7_6_32 {
            get {
                return ResourceManager.GetString("STR_S7_6_32", resourceCulture);
            }
        }
        
        internal static string STR_S7_6_33 {
            get {
                return ResourceManager.GetString("STR_S7_6_33", resourceCulture);
            }
        }
        
        internal static string STR_S7_6_34 {
            get {
                return ResourceManager.GetString("STR_S7_6_34", resourceCulture);
            }
        }
        
        internal static string STR_S7_6_35 {
            get {
                return ResourceManager.GetString("STR_S7_6_35", resourceCulture);
            }
        }
        
        internal static string STR_S7_6_36 {
            get {
                return ResourceManager.GetString("STR_S7_6_36", resourceCulture);
            }
        }
        
        internal static string STR_S7_6_37 {
            get {
                return ResourceManager.GetString("STR_S7_6_37", resourceCulture);
            }
        }
        
        internal static string STR_S7_6_38 {
            get {
                return ResourceManager.GetString("STR_S7_6_38", resourceCulture);
            }
        }
        
        internal static string STR_S7_6_39 {
            get {
                return ResourceManager.GetString("STR_S7_6_39", resourceCulture);
            }
        }
        
        internal static string STR_S7_6_4 {
            get {
                return ResourceManager.GetString("STR_S7_6_4", resourceCulture);
            }
        }
    }
}
