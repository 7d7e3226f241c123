/*
 * Keeps the last charset name NChardet reports, so callers can read it once detection ends.
 */
namespace CTtoCode.Class {
    public class MyCharsetDetectionObserver : NChardet.ICharsetDetectionObserver {
        public string Charset;
        public void Notify(string charset) {
            Charset = charset;
        }
    }
}
