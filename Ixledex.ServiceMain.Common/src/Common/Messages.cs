/*
 * Holds fixed strings, each a single self-closing XML element. Being const, their values are
 * copied into every assembly that uses them, so a changed value reaches that assembly only after
 * it is recompiled.
 */
namespace Ixledex.ServiceMain.Common.Common
{
    public class Messages
    {
        public const string getPLUs = "<getPLUS/>";
        public const string getCollectors = "<getCOLLECTORS/>";
        public const string getVats = "<getVATS/>";
        public const string getHeaders = "<getHEADERS/>";
        public const string getFooters = "<getFOOTERS/>";
        public const string getUsers = "<getUSERS/>";
        public const string getSettings = "<getSETTINGS/>";
        public const string getVouchers = "<getVOUCHERS/>";
        public const string getInf = "<getINF/>";
        public const string getConfig = "<getCONFIG/>";
        public const string generateKeyPair = "<generateKeyPair/>";
        public const string umtsInfo = "<umtsInfo/>";

        public const string ok = "<ok/>";
    }
}
