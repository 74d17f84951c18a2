/*
 * Checks rules that need no window: decrypting an initset link payload, classifying phone numbers
 * and passwords, converting text to full width and checking it, and parsing the account server's
 * XML reply into a result code and fields.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using _050Plus;
using Xunit;

public class RulesTests
{
    [Fact]
    public void InitsetLinkDecryptsWithTheSixteenCharacterKey()
    {
        // Aes.Create defaults to CBC with PKCS7 padding. The 16 UTF-8 bytes of the key make an
        // AES-128 key and the IV is zero, so the payload is built the way Crypt.Decrypt is
        // expected to read it.
        string key = "0123456789abcdef";
        using (Aes aes = Aes.Create())
        {
            aes.Key = Encoding.UTF8.GetBytes(key);
            aes.IV = new byte[16];
            byte[] plain = Encoding.UTF8.GetBytes("05012345678%202612131200%pass1234");
            string info = Convert.ToBase64String(aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length));
            Assert.Equal("05012345678%202612131200%pass1234", new Crypt().Decrypt(info, key));
            // A different 16-character key must fail. ThrowsAny also accepts types derived from
            // CryptographicException.
            Assert.ThrowsAny<CryptographicException>(() => new Crypt().Decrypt(info, "another16charkey"));
        }
    }

    [Fact]
    public void PhoneNumbersAndPasswordsAreChecked()
    {
        // Null yields PN_NONE rather than throwing. The hyphenated form is PN_INVALID, so numbers
        // must be bare digits.
        Assert.Equal(ValidateInput.PhoneNumberType.PN_NONE, ValidateInput.GetPhoneNumberType(null));
        Assert.Equal(ValidateInput.PhoneNumberType.PN_050, ValidateInput.GetPhoneNumberType("05012345678"));
        Assert.Equal(ValidateInput.PhoneNumberType.PN_MOBILE, ValidateInput.GetPhoneNumberType("09012345678"));
        Assert.Equal(ValidateInput.PhoneNumberType.PN_0AJ, ValidateInput.GetPhoneNumberType("0312345678"));
        Assert.Equal(ValidateInput.PhoneNumberType.PN_INVALID, ValidateInput.GetPhoneNumberType("03-1234-5678"));
        Assert.True(ValidateInput.IsHalfWidthNumberLetterPassword("abc12345"));
        Assert.False(ValidateInput.IsHalfWidthNumberLetterPassword("abc 12345"));
        // Letters and digits map to their full-width forms and a space maps to U+3000. One
        // half-width character makes a string fail IsZenkakuString.
        Assert.Equal("ＡＢ１\u3000", ValidateInput.ToFullWidthString("AB1 "));
        Assert.True(ValidateInput.IsZenkakuString("ＡＢ１"));
        Assert.False(ValidateInput.IsZenkakuString("ＡB"));
    }

    [Fact]
    public void ServerReplyIsParsedOrRefused()
    {
        var ok = new OnsiteKasukonMessageParser.DisplayInitializeFormResponse();
        Assert.Equal(OnsiteKasukonMessageParser.PARSE_RESULT_SUCCESS, ok.Parse(
            "<replyInfo><resultInfo><resCd>N0000</resCd><resMsg>ok</resMsg></resultInfo>" +
            "<resultEarlyStNotice><userAppState>1</userAppState><rNo050>05012345678</rNo050><rDistingId>abc</rDistingId></resultEarlyStNotice></replyInfo>"));
        Assert.Equal("1", ok.userAppState);
        Assert.Equal("abc", ok.rDistingId);
        var missing = new OnsiteKasukonMessageParser.DisplayInitializeFormResponse();
        // The same response object is reused. A reply without resCd and text that is not XML both
        // give PARSE_RESULT_FAILED instead of an exception.
        Assert.Equal(OnsiteKasukonMessageParser.PARSE_RESULT_FAILED, missing.Parse("<replyInfo><resultInfo><resMsg>x</resMsg></resultInfo></replyInfo>"));
        Assert.Equal(OnsiteKasukonMessageParser.PARSE_RESULT_FAILED, missing.Parse("not xml"));
    }
}
