/*
 * Plain mutable holder for four license strings, each exposed through a get/set property with no
 * validation or conversion; the parameterless constructor leaves all four null until they are set.
 */
namespace Teltera.Licensing {
    public class LicenseInfo {
        
        private string id;
        
        private string name;
        
        private string digestValue;
        
        private string signatureValue;
        
        public LicenseInfo() {
        }
        
        public string ID {
            get {
                return this.id;
            }
            set {
                this.id = value;
            }
        }
        
        public string Name {
            get {
                return this.name;
            }
            set {
                this.name = value;
            }
        }
        
        /// <summary>
        /// DigestValue and SignatureValue are stored exactly as given, and nothing in this class
        /// computes or checks them.
        /// </summary>
        public string DigestValue {
            get {
                return this.digestValue;
            }
            set {
                this.digestValue = value;
            }
        }
        
        public string SignatureValue {
            get {
                return this.signatureValue;
            }
            set {
                this.signatureValue = value;
            }
        }
    }
}
