/*
 * Plain data holder pairing an ltid string with a coin delta.
 */
namespace SponsorPay{
    public class DeltaOfCoins{

        public DeltaOfCoins(){
        }

        public string ltid{ get; set; }

        public double deltaOfCoins{ get; set; }
    }
}
