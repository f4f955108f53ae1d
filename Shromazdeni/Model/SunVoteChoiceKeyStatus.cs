/*
 * Plain holder for one key status report: base tag, key ID, key value and key time, filled by the
 * constructor.
 */
using Newtonsoft.Json;

namespace Shromazdeni.Model
{
    public class SunVoteChoiceKeyStatus
    {
        public string BaseTag;
        public int KeyID;
        public string KeyValue;
        public double KeyTime;

        public SunVoteChoiceKeyStatus(string baseTag, int keyID, string keyValue, double keyTime)
        {
            BaseTag = baseTag;
            KeyID = keyID;
            KeyValue = keyValue;
            KeyTime = keyTime;
        }
    }
}
