/*
 * Holds two boolean run options, each a field behind a get/set property; the constructor leaves
 * both false.
 */
namespace Burner
{
    public class RunParameter
    {
        private bool needBee;
        private bool needPinCheck;
        public bool NeedBee
        {
            get { return needBee; }
            set { needBee = value; }
        }

        public bool NeedPinCheck
        {
            get { return needPinCheck; }
            set { needPinCheck = value; }
        }

        public RunParameter()
        {
        }
    }
}
