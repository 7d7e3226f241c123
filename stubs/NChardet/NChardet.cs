/*
 * Stand-in for the NChardet library, which NuGet does not serve: only the members that
 * Class/Detector.cs and Class/MyCharsetDetectionObserver.cs call. PSMDetector gathers the bytes it
 * is fed and, on DataEnd, hands them to the served package UTF.Unknown and reports the charset name
 * that package detects; nothing is reported when it detects none.
 */
using System.IO;
using UtfUnknown;

namespace NChardet
{
    public interface ICharsetDetectionObserver
    {
        void Notify(string charset);
    }

    public interface ICharsetDetector
    {
        void Init(ICharsetDetectionObserver aObserver);
        bool DoIt(byte[] aBuf, int aLen, bool oDontFeedMe);
        void Done();
    }

    public abstract class PSMDetector
    {
        private readonly MemoryStream _data = new MemoryStream();
        protected bool mDone;

        protected PSMDetector()
        {
        }

        protected PSMDetector(int langFlag)
        {
        }

        public void HandleData(byte[] aBuf, int len)
        {
            _data.Write(aBuf, 0, len);
        }

        public void DataEnd()
        {
            var detected = CharsetDetector.DetectFromBytes(_data.ToArray()).Detected;
            mDone = true;
            if (detected != null && !string.IsNullOrEmpty(detected.EncodingName))
            {
                Report(detected.EncodingName);
            }
        }

        public abstract void Report(string charset);
    }
}
