namespace _050Plus {
    internal partial class Strings {
        
        internal static string VALIDATION_ERROR_E1033_IF3_9_PW1 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E1033_IF3_9_PW1", resourceCulture);
            }
        }
        
        internal static string VALIDATION_ERROR_E1034_IF3_1 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E1034_IF3_1", resourceCulture);
            }
        }
        
        internal static string VALIDATION_ERROR_E1035_IF3_1 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_E1035_IF3_1", resourceCulture);
            }
        }
        
        internal static string VALIDATION_ERROR_LOT_NUMBER_CHARACTER_CODE {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_LOT_NUMBER_CHARACTER_CODE", resourceCulture);
            }
        }
        
        internal static string VALIDATION_ERROR_LOT_NUMBER_LENGTH {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_LOT_NUMBER_LENGTH", resourceCulture);
            }
        }
        
        internal static string VALIDATION_ERROR_MAIL_ADDRESS_FORMAT {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_MAIL_ADDRESS_FORMAT", resourceCulture);
            }
        }
        
        internal static string VALIDATION_ERROR_MAIL_ADDRESS_LENGTH {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_MAIL_ADDRESS_LENGTH", resourceCulture);
            }
        }
        
        internal static string VALIDATION_ERROR_MAIL_ADDRESS_NONE {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_MAIL_ADDRESS_NONE", resourceCulture);
            }
        }
        
        internal static string VALIDATION_ERROR_PASSCODE_CHARACTER_CODE {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_PASSCODE_CHARACTER_CODE", resourceCulture);
            }
        }
        
        internal static string VALIDATION_ERROR_PASSCODE_LENGTH {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_PASSCODE_LENGTH", resourceCulture);
            }
        }
        
        internal static string VALIDATION_ERROR_PASSCODE_NONE {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_PASSCODE_NONE", resourceCulture);
            }
        }
        
        internal static string VALIDATION_ERROR_PASSWORD_CHARACTER_CODE {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_PASSWORD_CHARACTER_CODE", resourceCulture);
            }
        }
        
        internal static string VALIDATION_ERROR_PASSWORD_CHARACTER_CODE_CHANGE_PASSWORD_NEW {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_PASSWORD_CHARACTER_CODE_CHANGE_PASSWORD_NEW", resourceCulture);
            }
        }
        
        internal static string VALIDATION_ERROR_PASSWORD_CHARACTER_CODE_CHANGE_PASSWORD_OLD {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_PASSWORD_CHARACTER_CODE_CHANGE_PASSWORD_OLD", resourceCulture);
            }
        }
        
        internal static string VALIDATION_ERROR_PASSWORD_CHARACTER_CODE_PW3 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_PASSWORD_CHARACTER_CODE_PW3", resourceCulture);
            }
        }
        
        internal static string VALIDATION_ERROR_PASSWORD_INCONSITENCE {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_PASSWORD_INCONSITENCE", resourceCulture);
            }
        }
        
        internal static string VALIDATION_ERROR_PASSWORD_INCONSITENCE_CHANGE_PASSWORD {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_PASSWORD_INCONSITENCE_CHANGE_PASSWORD", resourceCulture);
            }
        }
        
        internal static string VALIDATION_ERROR_PASSWORD_LENGTH {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_PASSWORD_LENGTH", resourceCulture);
            }
        }
        
        internal static string VALIDATION_ERROR_PASSWORD_LENGTH_CHANGE_PASSWORD_NEW {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_PASSWORD_LENGTH_CHANGE_PASSWORD_NEW", resourceCulture);
            }
        }
        
        internal static string VALIDATION_ERROR_PASSWORD_LENGTH_CHANGE_PASSWORD_OLD {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_PASSWORD_LENGTH_CHANGE_PASSWORD_OLD", resourceCulture);
            }
        }
        
        internal static string VALIDATION_ERROR_PASSWORD_LENGTH_PW3 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_PASSWORD_LENGTH_PW3", resourceCulture);
            }
        }
        
        internal static string VALIDATION_ERROR_PASSWORD_NONE {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_PASSWORD_NONE", resourceCulture);
            }
        }
        
        internal static string VALIDATION_ERROR_PASSWORD_NONE_PW3 {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_PASSWORD_NONE_PW3", resourceCulture);
            }
        }
        
        internal static string VALIDATION_ERROR_POSTAL_CODE_CHARACTER_CODE {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_POSTAL_CODE_CHARACTER_CODE", resourceCulture);
            }
        }
        
        internal static string VALIDATION_ERROR_POSTAL_CODE_LENGTH {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_POSTAL_CODE_LENGTH", resourceCulture);
            }
        }
        
        internal static string VALIDATION_ERROR_POSTAL_CODE_NONE {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_POSTAL_CODE_NONE", resourceCulture);
            }
        }
        
        internal static string VALIDATION_ERROR_PREFIX {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_PREFIX", resourceCulture);
            }
        }
        
        internal static string VALIDATION_ERROR_SAME_OLD_NEW_PASSWORD {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_SAME_OLD_NEW_PASSWORD", resourceCulture);
            }
        }
        
        internal static string VALIDATION_ERROR_SAME_TEMP_REAL_PASSWORD {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_SAME_TEMP_REAL_PASSWORD", resourceCulture);
            }
        }
        
        internal static string VALIDATION_ERROR_SECURITY_CODE_CHARACTER_CODE {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_SECURITY_CODE_CHARACTER_CODE", resourceCulture);
            }
        }
        
        internal static string VALIDATION_ERROR_SECURITY_CODE_LENGTH {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_SECURITY_CODE_LENGTH", resourceCulture);
            }
        }
        
        internal static string VALIDATION_ERROR_SECURITY_CODE_NONE {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_SECURITY_CODE_NONE", resourceCulture);
            }
        }
        
        internal static string VALIDATION_ERROR_TEL_NUMBER_CHARACTER_CODE {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_TEL_NUMBER_CHARACTER_CODE", resourceCulture);
            }
        }
        
        internal static string VALIDATION_ERROR_TEL_NUMBER_LENGTH {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_TEL_NUMBER_LENGTH", resourceCulture);
            }
        }
        
        internal static string VALIDATION_ERROR_TEL_NUMBER_NONE {
            get {
                return ResourceManager.GetString("VALIDATION_ERROR_TEL_NUMBER_NONE", resourceCulture);
            }
        }
    }
}
