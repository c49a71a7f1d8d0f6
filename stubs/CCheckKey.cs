using System;

namespace WelsaLio.Key._HwKey {
    /// <summary>
    /// STAND-IN for the hardware licence key, which is a device that this machine does not have.
    /// It always answers "no key found" and never raises _evChanged, so the program runs in demo
    /// mode. Nothing in it can be set to unlock the program.
    /// </summary>
    public class CCheckKey {
        /// <summary>Registrato is another name of keSucceed.</summary>
        public enum EnumMessage {
            keNoKeyFound,
            keServerNoKeyFound,
            keProductExpired,
            keUpgradeSoftwareExpired,
            keSucceed,
            Registrato = keSucceed
        }

        public struct S_Key {
            public EnumMessage Mode;
            public string ProductType;
            public string Number;
            public DateTime dExpireProduct;
            public DateTime dExpireUpgrade;
        }

        public delegate void _evChangedEventHandler(int iIndex, S_Key oData);
#pragma warning disable CS0067
        public event _evChangedEventHandler _evChanged;
#pragma warning restore CS0067

        public S_Key _Read() {
            return new S_Key() { Mode = EnumMessage.keNoKeyFound, ProductType = "", Number = "" };
        }
    }
}
