namespace _050Plus {
    /// <summary>
    ///   強く型指定されたリソース クラスです。既定のインスタンス プロパティ経由で ResourceManager およびローカライズされた文字列を
    ///   検索するなどのために、このクラスが生成されました。
    /// </summary>
    internal partial class Strings {
        internal static string STR_S7_6_40 {
            get {
                return ResourceManager.GetString("STR_S7_6_40", resourceCulture);
            }
        }
        internal static string STR_S7_6_41 {
            get {
                return ResourceManager.GetString("STR_S7_6_41", resourceCulture);
            }
        }
        internal static string STR_S7_6_42 {
            get {
                return ResourceManager.GetString("STR_S7_6_42", resourceCulture);
            }
        }
        internal static string STR_S7_6_43 {
            get {
                return ResourceManager.GetString("STR_S7_6_43", resourceCulture);
            }
        }
        internal static string STR_S7_6_44 {
            get {
                return ResourceManager.GetString("STR_S7_6_44", resourceCulture);
            }
        }
        internal static string STR_S7_6_45 {
            get {
                return ResourceManager.GetString("STR_S7_6_45", resourceCulture);
            }
        }
        internal static string STR_S7_6_46 {
            get {
                return ResourceManager.GetString("STR_S7_6_46", resourceCulture);
            }
        }
        internal static string STR_S7_6_47 {
            get {
                return ResourceManager.GetString("STR_S7_6_47", resourceCulture);
            }
        }
        internal static string STR_S7_6_48 {
            get {
                return ResourceManager.GetString("STR_S7_6_48", resourceCulture);
            }
        }
        internal static string STR_S7_6_49 {
            get {
                return ResourceManager.GetString("STR_S7_6_49", resourceCulture);
            }
        }
        internal static string STR_S7_6_5 {
            get {
                return ResourceManager.GetString("STR_S7_6_5", resourceCulture);
            }
        }
        internal static string STR_S7_6_50 {
            get {
                return ResourceManager.GetString("STR_S7_6_50", resourceCulture);
            }
        }
        internal static string STR_S7_6_51 {
            get {
                return ResourceManager.GetString("STR_S7_6_51", resourceCulture);
            }
        }
        internal static string STR_S7_6_52 {
            get {
                return ResourceManager.GetString("STR_S7_6_52", resourceCulture);
            }
        }
        internal static string STR_S7_6_53 {
            get {
                return ResourceManager.GetString("STR_S7_6_53", resourceCulture);
            }
        }
        internal static string STR_S7_6_54 {
            get {
                return ResourceManager.GetString("STR_S7_6_54", resourceCulture);
            }
        }
        internal static string STR_S7_6_55 {
            get {
                return ResourceManager.GetString("STR_S7_6_55", resourceCulture);
            }
        }
        internal static string STR_S7_6_56 {
            get {
                return ResourceManager.GetString("STR_S7_6_56", resourceCulture);
            }
        }
        internal static string STR_S7_6_57 {
            get {
                return ResourceManager.GetString("STR_S7_6_57", resourceCulture);
            }
        }
        internal static string STR_S7_6_58 {
            get {
                return ResourceManager.GetString("STR_S7_6_58", resourceCulture);
            }
        }
        internal static string STR_S7_6_59 {
            get {
                return ResourceManager.GetString("STR_S7_6_59", resourceCulture);
            }
        }
        internal static string STR_S7_6_6 {
            get {
                return ResourceManager.GetString("STR_S7_6_6", resourceCulture);
            }
        }
        internal static string STR_S7_6_60 {
            get {
                return ResourceManager.GetString("STR_S7_6_60", resourceCulture);
            }
        }
        internal static string STR_S7_6_7 {
            get {
                return ResourceManager.GetString("STR_S7_6_7", resourceCulture);
            }
        }
        internal static string STR_S7_6_8 {
            get {
                return ResourceManager.GetString("STR_S7_6_8", resourceCulture);
            }
        }
        internal static string STR_S7_6_9 {
            get {
                return ResourceManager.GetString("STR_S7_6_9", resourceCulture);
            }
        }
        internal static string STR_S7_7_1 {
            get {
                return ResourceManager.GetString("STR_S7_7_1", resourceCulture);
            }
        }
        internal static string STR_S7_7_2 {
            get {
                return ResourceManager.GetString("STR_S7_7_2", resourceCulture);
            }
        }
        internal static string STR_S7_7_3 {
            get {
                return ResourceManager.GetString("STR_S7_7_3", resourceCulture);
            }
        }
        internal static string STR_S7_8_1 {
            get {
                return ResourceManager.GetString("STR_S7_8_1", resourceCulture);
            }
        }
        internal static string STR_S7_8_11 {
            get {
                return ResourceManager.GetString("STR_S7_8_11", resourceCulture);
            }
        }
        internal static string STR_S7_8_2 {
            get {
                return ResourceManager.GetString("STR_S7_8_2", resourceCulture);
            }
        }
        internal static string STR_S7_8_21 {
            get {
                return ResourceManager.GetString("STR_S7_8_21", resourceCulture);
            }
        }
        internal static string STR_S7_8_3 {
            get {
                return ResourceManager.GetString("STR_S7_8_3", resourceCulture);
            }
        }
        internal static string STR_S7_8_4 {
            get {
                return ResourceManager.GetString("STR_S7_8_4", resourceCulture);
            }
        }
        internal static string STR_S7_8_5 {
            get {
                return ResourceManager.GetString("STR_S7_8_5", resourceCulture);
            }
        }
        internal static string STR_S7_8_6 {
            get {
                return ResourceManager.GetString("STR_S7_8_6", resourceCulture);
            }
        }
        internal static string STR_S7_8_7 {
            get {
                return ResourceManager.GetString("STR_S7_8_7", resourceCulture);
            }
        }
        internal static string STR_S8_1_1 {
            get {
                return ResourceManager.GetString("STR_S8_1_1", resourceCulture);
            }
        }
        internal static string STR_S8_1_2 {
            get {
                return ResourceManager.GetString("STR_S8_1_2", resourceCulture);
            }
        }
        internal static string STR_S8_1_3 {
            get {
                return ResourceManager.GetString("STR_S8_1_3", resourceCulture);
            }
        }
        internal static string STR_S9_1_1 {
            get {
                return ResourceManager.GetString("STR_S9_1_1", resourceCulture);
            }
        }
        internal static string STR_S9_1_2 {
            get {
                return ResourceManager.GetString("STR_S9_1_2", resourceCulture);
            }
        }
        internal static string STR_S9_1_3 {
            get {
                return ResourceManager.GetString("STR_S9_1_3", resourceCulture);
            }
        }
        internal static string STR_S9_1_4 {
            get {
                return ResourceManager.GetString("STR_S9_1_4", resourceCulture);
            }
        }
        internal static string STR_SPW_1_1 {
            get {
                return ResourceManager.GetString("STR_SPW_1_1", resourceCulture);
            }
        }
        internal static string STR_SPW_1_2 {
            get {
                return ResourceManager.GetString("STR_SPW_1_2", resourceCulture);
            }
        }
        internal static string STR_SPW_1_3 {
            get {
                return ResourceManager.GetString("STR_SPW_1_3", resourceCulture);
            }
        }
        internal static string STR_SPW_1_4 {
            get {
                return ResourceManager.GetString("STR_SPW_1_4", resourceCulture);
            }
        }
        internal static string STR_SPW_1_5 {
            get {
                return ResourceManager.GetString("STR_SPW_1_5", resourceCulture);
            }
        }
        internal static string STR_SPW_1_6 {
            get {
                return ResourceManager.GetString("STR_SPW_1_6", resourceCulture);
            }
        }
        internal static string STR_SPW_1_7 {
            get {
                return ResourceManager.GetString("STR_SPW_1_7", resourceCulture);
            }
        }
        internal static string STR_SPW_2_1 {
            get {
                return ResourceManager.GetString("STR_SPW_2_1", resourceCulture);
            }
        }
        internal static string STR_SPW_2_2 {
            get {
                return ResourceManager.GetString("STR_SPW_2_2", resourceCulture);
            }
        }
        internal static string STR_SPW_2_3 {
            get {
                return ResourceManager.GetString("STR_SPW_2_3", resourceCulture);
            }
        }
        internal static string STR_SPW_2_4 {
            get {
                return ResourceManager.GetString("STR_SPW_2_4", resourceCulture);
            }
        }
        internal static string STR_SPW_2_5 {
            get {
                return ResourceManager.GetString("STR_SPW_2_5", resourceCulture);
            }
        }
        internal static string STR_SPW_2_6 {
            get {
                return ResourceManager.GetString("STR_SPW_2_6", resourceCulture);
            }
        }
        internal static string STR_SPW_2_7 {
            get {
                return ResourceManager.GetString("STR_SPW_2_7", resourceCulture);
            }
        }
        internal static string STR_SPW_3_1 {
            get {
                return ResourceManager.GetString("STR_SPW_3_1", resourceCulture);
            }
        }
        internal static string STR_SPW_3_2 {
            get {
                return ResourceManager.GetString("STR_SPW_3_2", resourceCulture);
            }
        }
        internal static string STR_SPW_3_3 {
            get {
                return ResourceManager.GetString("STR_SPW_3_3", resourceCulture);
            }
        }
        internal static string STR_SPW_3_4 {
            get {
                return ResourceManager.GetString("STR_SPW_3_4", resourceCulture);
            }
        }
        internal static string STR_SPW_3_5 {
            get {
                return ResourceManager.GetString("STR_SPW_3_5", resourceCulture);
            }
        }
        internal static string STR_SPW_3_6 {
            get {
                return ResourceManager.GetString("STR_SPW_3_6", resourceCulture);
            }
        }
        internal static string STR_SPW_3_7 {
            get {
                return ResourceManager.GetString("STR_SPW_3_7", resourceCulture);
            }
        }
        internal static string STR_SUP_1_1 {
            get {
                return ResourceManager.GetString("STR_SUP_1_1", resourceCulture);
            }
        }
        internal static string STR_SUP_1_2 {
            get {
                return ResourceManager.GetString("STR_SUP_1_2", resourceCulture);
            }
        }
        internal static string STR_SUP_1_3 {
            get {
                return ResourceManager.GetString("STR_SUP_1_3", resourceCulture);
            }
        }
        internal static string STR_SUP_1_4 {
            get {
                return ResourceManager.GetString("STR_SUP_1_4", resourceCulture);
            }
        }
        internal static string STR_SUP_1_5 {
            get {
                return ResourceManager.GetString("STR_SUP_1_5", resourceCulture);
            }
        }
        internal static string STR_SUP_2_1 {
            get {
                return ResourceManager.GetString("STR_SUP_2_1", resourceCulture);
            }
        }
        internal static string STR_SUP_2_2 {
            get {
                return ResourceManager.GetString("STR_SUP_2_2", resourceCulture);
            }
        }
        internal static string STR_SUP_2_3 {
            get {
                return ResourceManager.GetString("STR_SUP_2_3", resourceCulture);
            }
        }
        internal static string STR_SUP_2_4 {
            get {
                return ResourceManager.GetString("STR_SUP_2_4", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_ADDRESS_NONE {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_ADDRESS_NONE", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_BUILDING_CHARACTER_CODE {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_BUILDING_CHARACTER_CODE", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_BUILDING_LENGTH {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_BUILDING_LENGTH", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_CANCEL_CONTRACT_FREE_COMMENT_CHARACTER_CODE {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_CANCEL_CONTRACT_FREE_COMMENT_CHARACTER_CODE", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_CANCEL_CONTRACT_FREE_COMMENT_LENGTH {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_CANCEL_CONTRACT_FREE_COMMENT_LENGTH", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_CONTACT_TEL_NUMBER_CHARACTER_CODE {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_CONTACT_TEL_NUMBER_CHARACTER_CODE", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_CONTACT_TEL_NUMBER_LENGTH_1 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_CONTACT_TEL_NUMBER_LENGTH_1", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_CONTACT_TEL_NUMBER_LENGTH_2 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_CONTACT_TEL_NUMBER_LENGTH_2", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_CONTACT_TEL_NUMBER_NONE {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_CONTACT_TEL_NUMBER_NONE", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_CREDIT_CARD_NUMBER_CHARACTER_CODE {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_CREDIT_CARD_NUMBER_CHARACTER_CODE", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_CREDIT_CARD_NUMBER_LENGTH {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_CREDIT_CARD_NUMBER_LENGTH", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_CREDIT_CARD_NUMBER_NONE {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_CREDIT_CARD_NUMBER_NONE", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0041_IF1_5 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0041_IF1_5", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0041_IF3_11 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0041_IF3_11", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0042_IF1_5 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0042_IF1_5", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0042_IF3_11 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0042_IF3_11", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0043_IF1_5 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0043_IF1_5", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0043_IF3_11 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0043_IF3_11", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0045_IF3_11 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0045_IF3_11", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0124_IF3_11 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0124_IF3_11", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0131_IF3_11 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0131_IF3_11", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0141_IF3_11 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0141_IF3_11", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0142_IF3_11 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0142_IF3_11", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0151_IF3_11 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0151_IF3_11", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0152_IF3_11 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0152_IF3_11", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0161_IF3_11 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0161_IF3_11", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0162_IF3_11 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0162_IF3_11", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0163_IF3_11 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0163_IF3_11", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0164_IF3_11 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0164_IF3_11", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0171_IF3_11 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0171_IF3_11", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0171_IF3_7_Initialize {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0171_IF3_7_Initialize", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0171_IF3_7_PW1 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0171_IF3_7_PW1", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0172_IF3_11 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0172_IF3_11", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0172_IF3_7_Initialize {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0172_IF3_7_Initialize", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0172_IF3_7_PW1 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0172_IF3_7_PW1", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0173_IF3_11 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0173_IF3_11", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0173_IF3_7_Initialize {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0173_IF3_7_Initialize", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0173_IF3_7_PW1 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0173_IF3_7_PW1", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0175_IF3_11 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0175_IF3_11", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0175_IF3_7_Initialize {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0175_IF3_7_Initialize", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0175_IF3_7_PW1 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0175_IF3_7_PW1", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0211_IF3_19 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0211_IF3_19", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0212_IF3_19 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0212_IF3_19", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0213_IF3_19 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0213_IF3_19", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0221_IF3_19 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0221_IF3_19", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0222_IF3_19 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0222_IF3_19", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0223_IF3_19 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0223_IF3_19", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0231_IF3_19 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0231_IF3_19", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0232_IF3_19 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0232_IF3_19", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0233_IF3_19 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0233_IF3_19", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0234_IF3_19 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0234_IF3_19", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0271_IF1_9 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0271_IF1_9", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0272_IF1_9 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0272_IF1_9", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0273_IF1_9 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0273_IF1_9", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0281_IF3_5 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0281_IF3_5", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0282_IF3_5 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0282_IF3_5", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0283_IF3_5 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0283_IF3_5", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0284_IF3_5 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0284_IF3_5", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0285_IF3_5 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0285_IF3_5", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0286_IF3_5 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0286_IF3_5", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0311_IF3_13 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0311_IF3_13", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0312_IF3_13 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0312_IF3_13", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0313_IF3_13 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0313_IF3_13", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0314_IF3_13 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0314_IF3_13", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0321_IF_ForcePasswordChange {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0321_IF_ForcePasswordChange", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0321_IF3_13 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0321_IF3_13", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0322_IF_ForcePasswordChange {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0322_IF_ForcePasswordChange", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0322_IF3_13 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0322_IF3_13", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0323_IF_ForcePasswordChange {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0323_IF_ForcePasswordChange", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0323_IF3_13 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0323_IF3_13", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0324_IF_ForcePasswordChange {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0324_IF_ForcePasswordChange", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0324_IF3_13 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0324_IF3_13", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0325_IF_ForcePasswordChange {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0325_IF_ForcePasswordChange", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0325_IF3_13 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0325_IF3_13", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0326_IF_ForcePasswordChange {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0326_IF_ForcePasswordChange", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0326_IF3_13 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0326_IF3_13", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0341_IF3_19 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0341_IF3_19", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0342_IF3_19 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0342_IF3_19", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0343_IF3_19 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0343_IF3_19", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0401_IF3_21 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0401_IF3_21", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0402_IF3_21 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0402_IF3_21", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E0908_IF_ForcePasswordChange {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E0908_IF_ForcePasswordChange", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E1021_IF_ForcePasswordChange {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E1021_IF_ForcePasswordChange", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E1021_IF3_1 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E1021_IF3_1", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E1021_IF3_7_Initialize {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E1021_IF3_7_Initialize", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E1022_IF_ForcePasswordChange {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E1022_IF_ForcePasswordChange", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E1022_IF3_1 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E1022_IF3_1", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E1022_IF3_7_Initialize {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E1022_IF3_7_Initialize", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E1023_IF_ForcePasswordChange {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E1023_IF_ForcePasswordChange", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E1023_IF3_1 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E1023_IF3_1", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E1023_IF3_7_Initialize {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E1023_IF3_7_Initialize", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E1031_IF_ForcePasswordChange {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E1031_IF_ForcePasswordChange", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E1031_IF3_1 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E1031_IF3_1", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E1031_IF3_9_PW1 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E1031_IF3_9_PW1", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E1032_IF_ForcePasswordChange {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E1032_IF_ForcePasswordChange", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E1032_IF3_1 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E1032_IF3_1", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E1032_IF3_9_PW1 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E1032_IF3_9_PW1", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E1033_IF_ForcePasswordChange {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E1033_IF_ForcePasswordChange", resourceCulture);
            }
        }
        internal static string VALIDATION_ERROR_E1033_IF3_1 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E1033_IF3_1", resourceCulture);
            }
        }
    }
}
