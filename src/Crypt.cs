/*
 * Decrypts Base64 text with AES in CBC mode with PKCS7 padding and returns the result as UTF-8.
 * The string overload decodes the Base64, builds a cipher object from the key text with
 * GetRijndaelManaged, and passes both to the byte overload. The byte overload decrypts the whole
 * buffer in one decryptor pass.
 */
using System;
using System.Security.Cryptography;

namespace _050Plus
{
    class Crypt
    {
        /// <summary>
        /// AES　暗号オブジェクトの取得
        /// </summary>
        private RijndaelManaged GetRijndaelManaged(String secretKey) {
        	// 共通鍵設定
        	byte[] byKey = new Byte[16];
        	byte[] byIV = new Byte[16];
        	for (int i = 0; i < 16; i++) {
        		byIV[i] = 0;
        	}
        	byte[] data = System.Text.Encoding.UTF8.GetBytes(secretKey);
        	// The key is the first 16 UTF-8 bytes of secretKey. A shorter key is padded with zero
        	// bytes, so "abcde" fills bytes 0 to 4 and leaves 11 zeros. Bytes past the 16th are
        	// dropped.
        	Array.Copy(data, byKey, Math.Min(byKey.Length, data.Length));

            return new RijndaelManaged {
				Mode = CipherMode.CBC, 
				Padding = PaddingMode.PKCS7,
        		KeySize = 128,
        		BlockSize = 128,
        		Key = byKey,
        		IV = byIV
        	};
        }

        /// <summary>
        /// AES 復号
        /// </summary>
        /// <param name="encryptedText">暗号化されたBase64文字列</param>
        /// <returns>復号された文字列</returns>
        public String Decrypt(	String encryptedText, 
        						String Key) {
            // 暗号化されたBase64文字列をbyteに変換
            byte[] encryptedData = Convert.FromBase64String(encryptedText);
        	return System.Text.Encoding.UTF8.GetString(Decrypt(encryptedData, GetRijndaelManaged(Key)));
        }
        /// <summary>
        /// AES 復号
        /// </summary>
        public byte[] Decrypt(byte[] encryptedData, RijndaelManaged rijndaelManaged) {
            byte[] decryptedData;
        	// TransformFinalBlock decrypts the whole buffer at once and removes the PKCS7 padding.
        	// Padding that does not check out throws a CryptographicException here.
        	decryptedData = rijndaelManaged.CreateDecryptor().TransformFinalBlock(encryptedData, 0, encryptedData.Length);
        	return decryptedData;
        }
    }
}
