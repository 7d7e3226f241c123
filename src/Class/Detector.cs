/*
 * Adapts NChardet's PSMDetector to ICharsetDetector. Init stores one observer and DoIt feeds
 * bytes. Done ends the data so the base class reports its final guess. Report forwards each
 * reported charset to the observer and drops it when none was set.
 */
namespace CTtoCode.Class {
    public class Detector : NChardet.PSMDetector, NChardet.ICharsetDetector {
        NChardet.ICharsetDetectionObserver _mObserver;
        public Detector() {
        }
        public Detector(int langFlag) : base(langFlag) {
        }
        public void Init(NChardet.ICharsetDetectionObserver aObserver) {
            _mObserver = aObserver;
        }

        /// <summary>
        /// A null buffer or the do-not-feed flag returns false without feeding anything; otherwise
        /// the result is the base class's mDone flag.
        /// </summary>
        public bool DoIt(byte[] aBuf, int aLen, bool oDontFeedMe) {
            if ((aBuf == null) | (oDontFeedMe)) {
                return false;
            }
            HandleData(aBuf, aLen);
            return mDone;
        }
        public void Done() {
            DataEnd();
        }
        public override void Report(string charset) {
            if (_mObserver != null) {
                _mObserver.Notify(charset);
            }
        }
        public bool IsAscii(byte[] aBuf, int aLen) {
            for (int i = 0; i < aLen; i++) {
                if ((0x80 & aBuf[i]) != 0) {
                    return false;
                }
            }
            return true;
        }
    }
}
